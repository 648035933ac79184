using Shared.Connect;

namespace Shared.Business.Storage
{
    public static class SessionStore
    {
        /// <summary>The server's addresses, the same store the HTTP and TCP clients read.</summary>
        public static NetStore Net => NetStore.Current;

        public static void RegistryDomain(string tcpIp, int tcpPort, string http, string admin)
        {
            Net.TcpIp = tcpIp;
            Net.TcpPort = tcpPort;
            Net.Http = http;
            Net.Admin = admin;
        }
    }
}
