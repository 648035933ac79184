/*
 * Asks a gateway for the company's domain settings, saves them locally, and tells a callback
 * whether the company host changed. CheckGateWay reads the stored host dictionary and queries the
 * first gateway. If that fails, it retries once through the second gateway using the same
 * dictionary, and a second failure reports false. A successful response goes to UpdateHosts, which
 * writes the company host and any returned gateway domains through HostRealmDao so later checks
 * use them.
 */
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Business.Storage.Preference;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.GateWay;
using Shared.Core.Extender;
using Xamarin.Essentials;

namespace Shared.Business.GetWay {
    public static class GateWayProcess {
        /// <summary>
        /// Both defaults read the same environment variable, so when it is set both gateways share
        /// one address and only the fallback literals differ.
        /// </summary>
        public static readonly string HttpGw1 = System.Environment.GetEnvironmentVariable("PRIDEZO_GATEWAY") ?? "http://releasegw1.gateway.example";
        private static readonly string HttpGw2 = System.Environment.GetEnvironmentVariable("PRIDEZO_GATEWAY") ?? "http://releasegw2.gateway.example";

        /// <summary>
        /// Uses the first gateway default when no entity is stored or its HttpDomain is blank, so a
        /// domain already saved by UpdateHosts takes precedence.
        /// </summary>
        private static HostRealmEntity GetHttpGw1(HostRealmEntity entity) {
            var result = entity ?? new HostRealmEntity();

            if (string.IsNullOrWhiteSpace(result.HttpDomain)) {
                result.HttpDomain = HttpGw1;
            }

            return result;
        }

        /// <summary>
        /// Same fallback as GetHttpGw1, but with the second gateway default.
        /// </summary>
        private static HostRealmEntity GetHttpGw2(HostRealmEntity entity) {
            var result = entity ?? new HostRealmEntity();

            if (string.IsNullOrWhiteSpace(result.HttpDomain)) {
                result.HttpDomain = HttpGw2;
            }

            return result;
        }

        /// <summary>
        /// SharedCache.AppId takes precedence over the installed package name whenever it is not
        /// null.
        /// </summary>
        private static CustomerSyncDomainRequest CreateRequest(int companyId) {
            return new CustomerSyncDomainRequest {
                PackageName = SharedCache.AppId ?? AppInfo.PackageName,
                OsType = OsTypeUtils.DeviceOsType,
                CompanyId = companyId,
                UseServerTest = SharedCache.IsUseServerTest
            };
        }


        public static async void CheckGateWay(System.Action<bool> action) {
            var hosts = HostRealmDao.GetDictionary();
            var host = GetHttpGw1(hosts.TryGet(HostRealmKey.GateWay1));

            // One retry with a 5000 ms timeout keeps this probe short before control moves to the
            // second gateway.
            await new CustomerSyncDomainController()
                .SetRetry(1)
                .SetTimeout(5000)
                .OnSubscribe(CreateRequest(host.CompanyId))
                .SetUrl(host.HttpDomain)
                .OnError((code, response) => {
                    // The dictionary already loaded is passed on, so the fallback does not read
                    // storage again.
                    CheckGateWay2(action, hosts);
                })
                .OnComplete(response => {
                    UpdateHosts(response, action, hosts);
                });
        }

        private static async void CheckGateWay2(System.Action<bool> action, System.Collections.Generic.Dictionary<HostRealmKey, HostRealmEntity> hosts) {
            var host = GetHttpGw2(hosts.TryGet(HostRealmKey.GateWay2));

            await new CustomerSyncDomainController()
                .SetRetry(1)
                .SetTimeout(5000)
                .OnSubscribe(CreateRequest(host.CompanyId))
                .SetUrl(host.HttpDomain)
                .OnError((code, response) => {
                    // Both gateways failed, so the caller gets false and no stored host is
                    // touched.
                    action?.Invoke(false);
                })
                .OnComplete(response => {
                    UpdateHosts(response, action, hosts);
                });
        }

        private static void UpdateHosts(CustomerSyncDomainResponse response, System.Action<bool> action, System.Collections.Generic.Dictionary<HostRealmKey, HostRealmEntity> hosts) {
            if (response == null) {
                action?.Invoke(false);
                return;
            }

            // Stays false unless a TcpDomain arrives, so updates that carry only gateway domains
            // are saved but report no change.
            var hasChanged = false;

            if (!string.IsNullOrWhiteSpace(response.TcpDomain)) {
                var company = hosts.TryGet(HostRealmKey.CompanyMinor);

                // A missing stored company host counts as a change. Stored and returned domains
                // that differ only in letter case do not.
                hasChanged = company == null ||
                    !company.TcpDomain.Equals(response.TcpDomain, System.StringComparison.CurrentCultureIgnoreCase);

                // The company host is rewritten whenever TcpDomain is present, even when it
                // matched the stored value.
                HostRealmDao.Insert(new Data.RealmEntity.HostRealm {
                    Key = (int) HostRealmKey.CompanyMinor,
                    CompanyId = response.CompanyId,
                    CompanyName = response.CompanyName,
                    HttpDomain = response.HttpDomain,
                    TcpDomain = response.TcpDomain,
                    TcpPort = response.TcpPort,
                    WebDomain = response.WebDomain,
                    PrimaryColor = response.PrimaryColor,
                    SecondColor = response.SecondColor,
                    UseBackupServer = response.UseBackupServer
                });
            }

            if (!string.IsNullOrWhiteSpace(response.Gateway1Domain)) {
                HostRealmDao.Insert(new Data.RealmEntity.HostRealm {
                    Key = (int) HostRealmKey.GateWay1,
                    CompanyName = "Gateway1Domain",
                    CompanyId = response.CompanyId,
                    HttpDomain = response.Gateway1Domain,
                });
            }

            if (!string.IsNullOrWhiteSpace(response.Gateway2Domain)) {
                HostRealmDao.Insert(new Data.RealmEntity.HostRealm {
                    Key = (int) HostRealmKey.GateWay2,
                    CompanyName = "Gateway2Domain",
                    CompanyId = response.CompanyId,
                    HttpDomain = response.Gateway2Domain,
                });
            }

            action?.Invoke(hasChanged);
        }
    }
}
