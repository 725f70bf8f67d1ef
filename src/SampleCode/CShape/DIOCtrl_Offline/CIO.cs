using System.IO;
using System.Net.Sockets;
using System.Text;

namespace LANNOTRA
{
    /// <summary>
    /// What the module says of itself; this page's module until it says otherwise.
    /// </summary>
    public class ModuleInfo
    {
        public int diCh = 3;
        public int doCh = 3;
        public bool autoConfig = false;
    }

    /// <summary>
    /// One TCP connection to one module: one ASCII line each way per command.
    /// </summary>
    public class CIO
    {
        public ModuleInfo module = new ModuleInfo();
        public bool isOffline = true;
        private StreamReader reader;
        private StreamWriter writer;

        public short Open(string host, int port)
        {
            CmdDebug cmdDebug = new CmdDebug("INFO");
            try
            {
                // A refused connection or unknown host throws SocketException here, so Open fails
                // before any reader or writer exists.
                NetworkStream stream = new TcpClient(host, port).GetStream();
                reader = new StreamReader(stream, Encoding.ASCII);
                writer = new StreamWriter(stream, Encoding.ASCII);
                // Without AutoFlush the request would sit in the buffer while ReadLine waits for a
                // reply that never comes.
                writer.AutoFlush = true;
                // Lines end in a bare LF rather than the platform default, which is CRLF on
                // Windows.
                writer.NewLine = "\n";
            }
            catch (SocketException)
            {
                return -1;
            }
            uint[] info = Exchange(ref cmdDebug, "INFO", 3);
            if (info == null) return -1;
            module.diCh = (int)info[0];
            module.doCh = (int)info[1];
            module.autoConfig = info[2] == 1;
            // Cleared only after a well-formed INFO reply, so a module that connects but answers
            // wrongly still leaves the page offline.
            isOffline = false;
            return 0;
        }

        /// <summary>
        /// Sends the request and hands back the count numbers after the module's "OK",
        /// or null when the module answers otherwise or not at all.
        /// </summary>
        public uint[] Exchange(ref CmdDebug cmdDebug, string request, int count)
        {
            try
            {
                cmdDebug.sent = request;
                writer.WriteLine(request);
                cmdDebug.received = reader.ReadLine();
            }
            catch (IOException)
            {
                return null;
            }
            // ReadLine gives null at end of stream; the empty string then splits to one empty
            // field and fails the OK check.
            string[] fields = (cmdDebug.received ?? string.Empty).Split(' ');
            // The count must match exactly: with count 1, "OK 5" passes, while "OK" and "OK 5 6"
            // give null; with count 0, only "OK" passes.
            if (fields[0] != "OK" || fields.Length != count + 1) return null;
            uint[] values = new uint[count];
            for (int i = 0; i < count; i++)
            {
                // A negative or non-numeric field makes the whole reply null.
                if (!uint.TryParse(fields[i + 1], out values[i])) return null;
            }
            return values;
        }
    }
}
