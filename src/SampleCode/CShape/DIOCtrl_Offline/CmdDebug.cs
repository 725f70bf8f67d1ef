namespace LANNOTRA
{
    /// <summary>
    /// One command to the module: DIOProtocol records in it the line it sent and the line it got.
    /// </summary>
    public class CmdDebug
    {
        public string command;
        /// <summary>
        /// Empty rather than null until a command is sent.
        /// </summary>
        public string sent = string.Empty;
        public string received = string.Empty;

        public CmdDebug(string command)
        {
            this.command = command;
        }
    }
}
