/*
 * Keeps the servers the gateway gave in one JSON file. GetDictionary maps each record to a
 * HostRealmEntity keyed by its HostRealmKey. Insert replaces the record under the same key in one
 * locked read, change and write.
 */
using System.Collections.Generic;
using System.Linq;
using Shared.Business.Storage.Bo;
using Shared.Data.RealmEntity;

namespace Shared.Business.Storage.Dao
{
    /// <summary>The servers the gateway gave, one record per HostRealmKey.</summary>
    public static class HostRealmDao
    {
        private static readonly JsonFile<List<HostRealm>> Hosts = new JsonFile<List<HostRealm>>("host-realm.json");

        public static Dictionary<HostRealmKey, HostRealmEntity> GetDictionary()
        {
            // ToDictionary throws when two records share a key, so this relies on Insert keeping
            // keys unique.
            return Hosts.Read().ToDictionary(host => (HostRealmKey)host.Key, host => new HostRealmEntity
            {
                CompanyId = host.CompanyId,
                CompanyName = host.CompanyName,
                HttpDomain = host.HttpDomain,
                TcpDomain = host.TcpDomain,
                TcpPort = host.TcpPort,
                WebDomain = host.WebDomain,
                PrimaryColor = host.PrimaryColor,
                SecondColor = host.SecondColor,
                UseBackupServer = host.UseBackupServer
            });
        }

        /// <summary>Stores the record, replacing the one under the same Key.</summary>
        public static void Insert(HostRealm host)
        {
            Hosts.Update(hosts =>
            {
                // Removing before adding means that repeated inserts under one key leave a single
                // record, the newest.
                hosts.RemoveAll(stored => stored.Key == host.Key);
                hosts.Add(host);
            });
        }
    }
}
