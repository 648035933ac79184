/*
 * Registers the session endpoints and logging when the app is constructed, then loads partner
 * resources after initialization; AppConfig takes the host from the PRIDEZO_DOMAIN environment
 * variable and picks test or release ports from it.
 */
namespace PrideZo
{
    using System;
    using Shared.Business;
    using Shared.Business.PartnerResource;
    using Shared.Business.Resources;
    using Shared.Business.Storage;
    using Shared.Connect.Common;
    using Xamarin.Forms;

    public class App : BaseApp
    {
		public App()
		{
            // Each AppConfig value reads the environment variable at this point, so the domain is
            // fixed for the session here.
            SessionStore.RegistryDomain(AppConfig.TcpIp, AppConfig.TcpPort, AppConfig.Http, AppConfig.Admin);

            LogMessage.Initialize(false);
        }

        protected override void OnInitialized()
        {
            PrideZoResources.Init(Application.Current.Resources, new PartnerResourceOption()
            {
                IsBaGateWay = AppConfig.IsBaGateWay
            });

        }
    }

    public static class AppConfig
    {
        #region Domain
        static string ReleaseDomain => Environment.GetEnvironmentVariable("PRIDEZO_DOMAIN") ?? "booking.example";
        static string RunDomain => ReleaseDomain;
        #endregion

        public static bool IsBaGateWay => RunDomain == ReleaseDomain;
        public static string TcpIp => RunDomain;
        public static string Http => String.Format("http://{0}:{1}", RunDomain, ConfigSystem.IsTestBaWayDomain(RunDomain) ? 6308 : 10108);
        public static int TcpPort => ConfigSystem.IsTestBaWayDomain(RunDomain) ? 6302 : 10102;
        /// <summary>
        /// Static readonly, so this is computed once at type initialization, unlike the properties
        /// above, which re-read the variable on each access.
        /// </summary>
        public static readonly string Admin = String.Format("http://{0}", RunDomain);
    }
}
