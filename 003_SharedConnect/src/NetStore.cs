namespace Shared.Connect
{
    /// <summary>
    /// The booking server's addresses that the app registers at start, read by every HTTP and TCP call.
    /// </summary>
    public class NetStore
    {
        public static NetStore Current { get; } = new NetStore();

        public string TcpIp { get; set; }
        public int TcpPort { get; set; }
        public string Http { get; set; }
        public string Admin { get; set; }

        /// <summary>True writes each API call to the log file; false only to the debug log.</summary>
        public bool IsWriteLogApi { get; set; }
    }
}
