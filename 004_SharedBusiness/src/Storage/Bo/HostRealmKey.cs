namespace Shared.Business.Storage.Bo
{
    /// <summary>Which servers a HostRealm record holds.</summary>
    public enum HostRealmKey
    {
        /// <summary>The company's own HTTP, TCP and web servers.</summary>
        CompanyMinor,
        GateWay1,
        GateWay2
    }
}
