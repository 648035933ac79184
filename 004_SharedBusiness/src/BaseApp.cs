using System.Threading.Tasks;
using Shared.Business.Components.Register;
using Shared.Business.Config;
using Shared.Business.GetWay;
using Shared.Business.Languages;
using Shared.Business.Models;
using Shared.Business.PartnerResource;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Connect;
using Shared.Connect.ApiCore;
using Shared.Connect.Http.BaWay;
using Shared.Core.JLocation;
using Shared.Core.Log;
using Shared.Core.Utilities;
using Xamarin.Forms;

namespace Shared.Business
{
    /// <summary>
    /// The app's start: the edition's resources, the language, the server's domains from the
    /// gateway, the reference data and config from the server, then the first page.
    /// </summary>
    public abstract class BaseApp : Application
    {
        protected BaseApp()
        {
            // The derived App registers the domain after this constructor, so the start waits
            // for the main thread's next turn, when the App is whole.
            Device.BeginInvokeOnMainThread(Start);
        }

        protected virtual void OnInitialized()
        {
        }

        private async void Start()
        {
            OnInitialized();
            LanguageManager.Restore();
            NetStore.Current.OnEventCreateHeaderApi = CreateHeader;
            // The start's own calls end on their own errors (the process may hold an earlier App's handler);
            // from the first page on, an expired login leads to sign-in.
            NetStore.Current.OnEventExpiredLogin = null;
            if (PartnerResourceOption.Current.IsBaGateWay)
                await CheckGateWay();
            await SyncData();
            NetStore.Current.OnEventExpiredLogin = OnExpiredLogin;
            ShowFirstPage();
        }

        /// <summary>
        /// The main booking page when a signed-in user is stored, else the edition's sign-in page.
        /// </summary>
        public void ShowFirstPage()
        {
            if (!string.IsNullOrEmpty(UserDao.Get()?.Id))
                _ = ShowMainBooking();
            else
                PageMap.Replace(RegisterUtils.GetSignInPage(new SignInParam()));
        }

        /// <summary>
        /// The home's map starts on the pickup (BookingPageOfG7.UpdateMapInfo): a pickup not known
        /// yet is the device's position, asked for before the home is built.
        /// </summary>
        public static async Task ShowMainBooking()
        {
            var pickup = SessionStore.ActiveBooked.SrcAddress;
            if (Utils.IsOrigin(pickup.Lat, pickup.Lng))
            {
                var location = await FuseLocationService.GetLocationWaitingAsync();
                if (location != null)
                    SessionStore.ActiveBooked.SrcAddress = new BaAddress { Lat = (float)location.Latitude, Lng = (float)location.Longitude };
            }
            PageMap.NavigationNextPage.ShowMainBooking();
        }

        /// <summary>The server no longer accepts the login: the customer is forgotten as at a sign-out and sign-in shows.</summary>
        private void OnExpiredLogin(ErrorCode code, string message)
        {
            SessionStore.SignOut();
            ShowFirstPage();
        }

        /// <summary>The header of each call: the signed-in customer, the company and the app's versions.</summary>
        private static HttpHeaderRequest CreateHeader()
        {
            var version = VersionDataDao.Get();
            return new HttpHeaderRequest
            {
                Id = UserDao.Get()?.Id,
                CompanyId = SessionStore.ActiveBooked.Company?.CompanyKey ?? 0,
                BusinessVersion = version.ConfigVersion,
                AppVersion = Utils.VersionCode,
                Language = NetStore.Current.Language
            };
        }

        /// <summary>Asks the gateway for the company's servers; the domains it stored are used from then on.</summary>
        private static async Task CheckGateWay()
        {
            var checkedGateWay = new TaskCompletionSource<bool>();
            GateWayProcess.CheckGateWay(hasChanged => checkedGateWay.TrySetResult(hasChanged));
            await checkedGateWay.Task;
            if (HostRealmDao.GetDictionary().TryGetValue(HostRealmKey.CompanyMinor, out var company))
                SessionStore.RegistryDomain(company.TcpDomain, company.TcpPort, company.HttpDomain, SessionStore.Net.Admin);
        }

        /// <summary>Sends the versions of the reference data held here and keeps the sets that changed.</summary>
        private static async Task SyncData()
        {
            var version = VersionDataDao.Get();
            var synced = new TaskCompletionSource<bool>();
            await new SyncDataBaWayController()
                .OnSubscribe(new SyncDataBaWayRequest
                {
                    CompanyVersion = version.CompanyVersion,
                    VehicleTypeVersion = version.VehicleTypeVersion,
                    LandmarkVersion = version.LandmarkVersion,
                    RouteVersion = version.RouteVersion,
                    RouteVehicleVersion = version.RouteVehicleVersion,
                    FeedbackTypeVersion = version.FeedbackTypeVersion,
                    ConfigVersion = version.ConfigVersion,
                    HighLightVersion = version.HighLightVersion,
                    OsType = (int)Shared.Connect.Constant.OsTypeUtils.DeviceOsType,
                    AppVersion = Utils.VersionCode,
                    UserName = UserDao.Get()?.Phone
                })
                .OnError((code, response) =>
                {
                    Logger.Debug("SyncDataBaWay", code);
                    synced.TrySetResult(false);
                })
                .OnComplete((response, id) =>
                {
                    SessionStore.Current.Update(response);
                    synced.TrySetResult(true);
                });
            await synced.Task;
        }
    }
}
