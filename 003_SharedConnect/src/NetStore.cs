using System;
using System.Collections.Generic;
using Shared.Connect.ApiCore;
using Shared.Connect.Model;

namespace Shared.Connect
{
    /// <summary>
    /// The booking server's addresses that the app registers at start, and the state every HTTP
    /// and TCP call shares.
    /// </summary>
    public class NetStore
    {
        private const int ApiLogSize = 100;
        private static readonly LinkedList<ApiLogModel> Logs = new LinkedList<ApiLogModel>();

        public static NetStore Current { get; } = new NetStore();

        public string TcpIp { get; set; }
        public int TcpPort { get; set; }
        public string Http { get; set; }
        public string Admin { get; set; }

        /// <summary>The language the server answers in, sent as the Language header.</summary>
        public string Language { get; set; } = "vi";

        /// <summary>The highest API version the server has reported.</summary>
        public long ApiDefaultVersion { get; set; }

        /// <summary>The server's clock, in seconds, from the last TimeNow header.</summary>
        public long RealServerTime { get; set; }

        /// <summary>True writes each API call to the log file; false only to the debug log.</summary>
        public bool IsWriteLogApi { get; set; }

        /// <summary>Makes the header of each JSON call: who calls, for which company, in which version.</summary>
        public Func<HttpHeaderRequest> OnEventCreateHeaderApi { get; set; }

        /// <summary>Told when the server no longer accepts the user's login.</summary>
        public Action<ErrorCode, string> OnEventExpiredLogin { get; set; }

        /// <summary>The last calls, newest last, for a look at what went over the wire.</summary>
        public static IEnumerable<ApiLogModel> ApiLogs
        {
            get
            {
                lock (Logs)
                    return new List<ApiLogModel>(Logs);
            }
        }

        public static void AddApiLog(ApiLogModel apiLog)
        {
            lock (Logs)
            {
                Logs.AddLast(apiLog);
                if (Logs.Count > ApiLogSize)
                    Logs.RemoveFirst();
            }
        }
    }
}
