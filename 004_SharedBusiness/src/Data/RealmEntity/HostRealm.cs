namespace Shared.Data.RealmEntity
{
    /// <summary>
    /// A server's addresses as the gateway gave them, stored under Key (a HostRealmKey): the
    /// company's own servers or a gateway's domain.
    /// </summary>
    public class HostRealm
    {
        public int Key { get; set; }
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
