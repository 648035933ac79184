/*
 * Declares the gateway call as a controller typed by its request and response. The request names
 * the app by package, OS type and company, and the response returns the company, its server
 * addresses and its two colors.
 */
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.GateWay
{
    /// <summary>Asks the gateway which servers serve this app's company.</summary>
    public class CustomerSyncDomainController : BaseController<CustomerSyncDomainRequest, CustomerSyncDomainResponse>
    {
    }

    public class CustomerSyncDomainRequest
    {
        public string PackageName { get; set; }
        public OsType OsType { get; set; }
        public int CompanyId { get; set; }
        /// <summary>
        /// This flag is passed through as it is; which servers it leads to depends on the gateway's
        /// answer.
        /// </summary>
        public bool UseServerTest { get; set; }
    }

    public class CustomerSyncDomainResponse
    {
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string HttpDomain { get; set; }
        /// <summary>
        /// TcpDomain and TcpPort together make one host and port, while the HTTP and web domains
        /// carry no port of their own.
        /// </summary>
        public string TcpDomain { get; set; }
        public int TcpPort { get; set; }
        public string WebDomain { get; set; }
        public string PrimaryColor { get; set; }
        public string SecondColor { get; set; }
        public bool UseBackupServer { get; set; }
        /// <summary>
        /// Gateway1Domain and Gateway2Domain arrive with UseBackupServer in the same reply, so the
        /// caller gets both gateway addresses together with the flag.
        /// </summary>
        public string Gateway1Domain { get; set; }
        public string Gateway2Domain { get; set; }
    }
}
