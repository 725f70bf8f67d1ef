// Stand-in for the LAN DIO module (3 DI, 3 DO), a device these machines lack. It answers the
// page's wire, one ASCII line each way on 127.0.0.1, and takes the field inputs typed on its
// standard input: "di <ch> <0|1>" for a DI input, "short <ch> <0|1>" for a short circuit.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LANNOTRA.Stubs
{
    public class DIOModule
    {
        private const uint Momentary = 77, Latch = 76;
        private readonly bool autoConfig;
        private uint mode, diEnable, shortEnable, diInput, shortInput, diLatch, shortLatch;

        public DIOModule(bool autoConfig)
        {
            this.autoConfig = autoConfig;
        }

        static void Main(string[] args)
        {
            DIOModule module = new DIOModule(Array.IndexOf(args, "--auto-config") >= 0);
            Console.WriteLine("DIO module stand-in listening on 127.0.0.1:" + module.Listen(int.Parse(args[0])));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (!module.Input(line)) Console.WriteLine("expected: di|short <0-2> <0|1>");
            }
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Serves the wire on 127.0.0.1:port (0: a free port) and returns the port.</summary>
        public int Listen(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII);
                writer.AutoFlush = true;
                writer.NewLine = "\n";
                string line;
                try
                {
                    while ((line = reader.ReadLine()) != null) writer.WriteLine(Answer(line));
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>Sets a field input from a line "di|short <ch> <0|1>"; false when the line is not one.</summary>
        public bool Input(string line)
        {
            string[] words = line.Trim().Split(' ');
            int ch, on;
            if (words.Length != 3 || !int.TryParse(words[1], out ch) || ch < 0 || ch > 2
                || !int.TryParse(words[2], out on) || on < 0 || on > 1) return false;
            uint bit = 1u << ch;
            lock (this)
            {
                if (words[0] == "di") diInput = on == 1 ? diInput | bit : diInput & ~bit;
                else if (words[0] == "short") shortInput = on == 1 ? shortInput | bit : shortInput & ~bit;
                else return false;
                Hold();
            }
            return true;
        }

        /// <summary>The module's reply to one line of the wire.</summary>
        public string Answer(string line)
        {
            string[] words = line.Trim().Split(' ');
            uint value;
            lock (this)
            {
                if (words.Length == 1)
                {
                    switch (words[0])
                    {
                        case "INFO": return "OK 3 3 " + (autoConfig ? 1 : 0);
                        case "GETDIALM": return "OK " + diEnable;
                        case "GETSHORTALM": return "OK " + shortEnable;
                        case "STATUS": return "OK " + mode + " " + Alarm(diEnable & diInput, diLatch) + " " + Alarm(shortEnable & shortInput, shortLatch);
                        case "CLEARLATCH": diLatch = shortLatch = 0; Hold(); return "OK";
                    }
                }
                else if (words.Length == 2 && uint.TryParse(words[1], out value))
                {
                    switch (words[0])
                    {
                        case "SETMODE":
                            if (value != 0 && value != Momentary && value != Latch) return "ERR unknown mode";
                            mode = value;
                            diLatch = shortLatch = 0;
                            Hold();
                            return "OK";
                        case "SETDIALM":
                            if (value > 7) return "ERR mask beyond DI 2";
                            diEnable = value;
                            Hold();
                            return "OK";
                        case "SETSHORTALM":
                            if (value > 7) return "ERR mask beyond DI 2";
                            shortEnable = value;
                            Hold();
                            return "OK";
                    }
                }
                return "ERR unknown command";
            }
        }

        // Alarms that are on: none in Disable, the held ones in Latch, the live ones in Momentary.
        private uint Alarm(uint live, uint held)
        {
            return mode == 0 ? 0 : mode == Latch ? held : live;
        }

        // In Latch, an alarm that comes on is held until CLEARLATCH.
        private void Hold()
        {
            if (mode != Latch) return;
            diLatch |= diEnable & diInput;
            shortLatch |= shortEnable & shortInput;
        }
    }
}
