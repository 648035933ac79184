using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Shared.Connect.ApiCore
{
    public class HttpParams
    {
        public HttpParams()
        {
            // Timeout is in milliseconds: 10000 ms is 10 s. The default Retry of 1 means a single
            // attempt.
            Timeout = 10000;
            Retry = 1;
            Url = null;
        }

        public bool IsCrypt { get; set; } = true;

        public bool IsTimeout { get; set; } = true;
        /// <summary>
        /// Gets or sets the timeout param.
        /// </summary>
        public int Timeout { get; set; }
        /// <summary>
        /// Gets or sets the name of the service method.
        /// </summary>
        public string MethodName { get; set; }
        
        /// <summary>
        /// Gets or sets the link domain name of service
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the count retry request when error.
        /// </summary>
        public int Retry { get; set; }
        /// <summary>
        /// Gets or sets the request ID to pass as a parameter to the service. 
        /// </summary>
        public long RequestId { get; set; }
        
        public String LogTag { get; set; }
        public string RequestUri { get; set; }
        public Dictionary<string, string> RequestHeaders { get; set; }
        public bool IsMultiRequest { get; set; }
        public HttpMethod HttpMethod { get; set; }
    }
}
