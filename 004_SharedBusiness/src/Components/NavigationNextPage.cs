/*
 * Builds the app's pages, views and popups and routes to them. Virtual Get methods create a
 * screen, and Show methods either push it with PageMap.Next or install it as a new root with
 * PageMap.Replace. Subclasses override the Get methods to swap screen versions while keeping the
 * routing rules, as NavigationNextPagePre does. Which screen opens depends on
 * AppThemeConfigUtils.IsDashboard, ConfigParam settings, SharedCache flags and the active booking
 * in SessionStore, so these must be ready before any Show call. Popups open through
 * LfPopupPage.Show or their own static Show helpers.
 */
using Rg.Plugins.Popup.Pages;
using Shared.Business.Components.Dashboard;
using Shared.Business.Components.HighlightLocation;
using Shared.Business.Components.History;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.ViewCar;
using Shared.Business.Components.Home.ViewCar.TcpProcess;
using Shared.Business.Components.MemberCard;
using Shared.Business.Components.Register;
using Shared.Business.Config;
using Shared.Business.Form;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Preference;
using Shared.Connect.Controller.Card;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Http;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.Log;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Shared.Business.Components
{
    public class NavigationNextPage
    {
        public NavigationNextPage()
        {
            Logger.Debug("NavigationNextPage ==", GetType().Name);
        }

        public virtual NextFragment GetBookNextFragment(IPageViewModel pageViewModel) => new NextFragment(pageViewModel);

        /// <summary>
        /// Both branches replace the root rather than pushing onto the current stack.
        /// </summary>
        public virtual void ShowMainBooking()
        {
            if (AppThemeConfigUtils.IsDashboard)
                ToDashboard();
            else
                ShowHomeBookingPage(true);
        }
        protected void ToDashboard()
        {
            // The NavigationNavigationPage wrapper gives the new root a bar in the primary color
            // with white text. GetHomeDashboardTabPage is virtual, so a subclass can supply
            // another tab page here.
            var navigation = new NavigationPage(GetHomeDashboardTabPage())
            {
                BarTextColor = Color.White,
                BarBackgroundColor = Shared.Core.Resources.Colors.Primary
            };
            PageMap.Replace(navigation);
        }
        public void ShowHomeBookingPage(bool isReplace = false)
        {
            // GetHomeBookingPage is virtual and an override may return null, in which case
            // BookingPageOfNewUi is used instead.
            var page = GetHomeBookingPage() ?? new BookingPageOfNewUi();
            if (isReplace)
            {
                var navigation = new NavigationPage(page)
                {
                    BarTextColor = Color.White,
                    BarBackgroundColor = Shared.Core.Resources.Colors.Primary
                };
                PageMap.Replace(navigation);
            }
            else
                PageMap.Next(page);
            // AfterNewNavigationPage runs only after Replace or Next has placed the page, on
            // either path.
            page.AfterNewNavigationPage();
        }

        /// <summary>
        /// This company list feeds the call popup when the active booking has no usable company
        /// phone.
        /// </summary>
        public virtual List<Company> CompaniesByCallPhone() => SessionStore.Current.Companies;
        public virtual LfContentPage GetHomeBookingPage()
        {
            if (AppThemeConfigUtils.IsDashboard)
                return new BookingPageOfDashBoard();
            return new BookingPageOfNewUi();
        }

        public virtual Page GetSignInPage(SignInParam param) => new SignInPageV2(param);
        public virtual Page GetSignUpPage(RegisterParam registerParam) => new SignUpPageV2(registerParam);
        public virtual Page GetValidateSmsPage(ValidateSmsParam param) => new ValidateSmsV2Page(param);
        public virtual Page GetSetupPasswordPage(SetupPasswordParam param) => new SetupPasswordPage(param);

        public virtual Page GetHomeDashboardTabPage() => new HomeDashboardTabPage();

        public void ShowPermissionPage()
        {
            // The cached SMS wait time is cleared first. The overview flag is reset before
            // replacing the root, so the overview appears at most once and later calls go straight
            // to the permission page.
            SharedCache.TimeWaitSmsV2 = null;
            if (ConfigParam.GetAccountConfig().IsOverView && SharedCache.IsShowOverView)
            {
                SharedCache.IsShowOverView = false;
                PageMap.Replace(new OverviewPage());
            }
            else
                PageMap.ShowPermissionPage();
        }

        public virtual void ShowHighlightLocationPage(HighlightLocationPageParams param) =>
           PageMap.Next(new HighlightLocation.HighlightLocationPageV2(param));

        public virtual void ShowThankPopup(TripResource resource = null) => ThankPopup.Show(resource);

        public virtual async Task ShowVehicleNotEnoughWalletPopup(List<CheckBeforeBookOrderItem> prices) =>
              await VehicleNotEnoughWalletPopup.Show(new VehicleNotEnoughWalletParam
              {
                  Prices = prices,
                  VehicleTypes = SessionStore.ActiveBooked.Route.VehicleTypes
              });
        public virtual async Task ShowNoCarPopup(ViewCarTcpProcess tcpProcess, string str) =>
              await LfPopupPage.Show(new NoCarPopup(tcpProcess, str));

        public virtual void ShowCallPopup(System.Action showPopup = null)
        {
            // If the booking, its company or the phone is null or blank, the call falls through to
            // the company chooser, which also receives showPopup.
            var companyPhone = SessionStore.ActiveBooked?.Company?.Phone;
            if (!string.IsNullOrWhiteSpace(companyPhone))
                Utils.CallPhone(companyPhone);
            else
                CallCompanyPopupViewModel.Show(CompaniesByCallPhone(), showPopup);
        }

        public virtual string ElectronicContactLink => ConfigSystem.PassengerElectronicContactLink;

        public virtual string AdminExternalLink => SessionStore.Net.Admin;

        public virtual void ShowAccountDetailPage() => PageMap.Next(new Account.AccountDetailPage());
        public void ShowAccountEditPage(AccountConfig accountConfig = null)
        {
            if (accountConfig == null)
                accountConfig = ConfigParam.GetAccountConfig();
            PageMap.Next(new Account.AccountEditPage(accountConfig));
        }

        public virtual void ShowAccountPage()
        {
            // The bonus-point setting selects AccountPage; without it, AccountPageV2 opens.
            if (ConfigParam.GetMemberCardAndBonusPointConfig().UseBonusPoint)
                PageMap.Next(new Account.AccountPage());
            else
                PageMap.Next(new Account.AccountPageV2());
        }

        public async void ShowVehicleTypePopup(VehicleTypeParam param)
        {
            // The null-coalescing treats a missing route or vehicle list as empty, so a toast
            // appears and no popup opens. A VehicleTypes list passed in by the caller is kept;
            // otherwise it is filled from the route.
            if (SessionStore.ActiveBooked.Route?.VehicleTypes?.Empty() ?? true)
            {
                Toast.Show(Strings.VehicleNotExist, ToastDuration.Short);
                return;
            }
            if (param.VehicleTypes == null)
                param.VehicleTypes = SessionStore.ActiveBooked.Route?.VehicleTypes;
            await LfPopupPage.Show(GetVehicleTypePopup(param));
        }

        /// <summary>
        /// This is the override point for the popup class, so the checks in ShowVehicleTypePopup
        /// still apply.
        /// </summary>
        protected virtual PopupPage GetVehicleTypePopup(VehicleTypeParam param) => new VehicleTypePopup(param);

        /// <summary>
        /// The default returns null; subclasses can supply overview items.
        /// </summary>
        public virtual List<OverviewItem> GetOverviewItemDefault() => null;

        public virtual Layout<View> GetDashboardHistoryTabView(bool isVisibleHeader) =>
            new DashboardHistoryTabView(isVisibleHeader);

        public virtual void ShowConfirmPromotion(PromotionPageParam param) => PageMap.Next(new Home.Confirm.PromotionPage(param));

        public virtual ContentPage GetMemberCardPage(CustGetCardDetailV4Response response) => new MemberCardPage(response);
    }
}
