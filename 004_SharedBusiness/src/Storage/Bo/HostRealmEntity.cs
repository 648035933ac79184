/*
 * Plain data with no logic: the endpoints, TCP port, display name and two colours of one company,
 * plus a flag for using the backup server.
 */
namespace Shared.Business.Storage.Bo
{
    /// <summary>A stored HostRealm record, as HostRealmDao gives it.</summary>
    public class HostRealmEntity
    {
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string HttpDomain { get; set; }
        public string TcpDomain { get; set; }
        public int TcpPort { get; set; }
        public string WebDomain { get; set; }
        public string PrimaryColor { get; set; }
        public string SecondColor { get; set; }
        public bool UseBackupServer { get; set; }
    }
}
