/*
 * Opens every page and popup the editions' navigation and the page map can reach, one after
 * another, on one phone. Navigation yields pairs of a show action and a text that must appear once
 * it runs. Most come from the navigation in use, then from a plain NavigationNextPage and from the
 * Pre edition, whose pages have other names. The test signs a customer in without a restart, waits
 * for regions, and fills the active booking from a fixed position so the pages that need a vehicle
 * or company have one. Before each entry it clears popups and modals and replaces the page stack
 * with an empty start page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Services;
using Shared.Business;
using Shared.Business.Components;
using Shared.Business.Components.HighlightLocation;
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Register;
using Shared.Business.Components.Search;
using Shared.Business.Form;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Card;
using Shared.Connect.Controller.OrderTrip;
using Xamarin.Forms;
using Xunit;

namespace PrideZo.Tests
{
    public class PagesTests
    {
        /// <summary>Each page and popup the editions' navigation and the page map can show, and the name it shows under.</summary>
        static IEnumerable<(string Shown, Action Show)> Navigation(NavigationNextPage next)
        {
            // A successful card response with a member card, reused by both member card entries.
            var card = new CustGetCardDetailV4Response { Status = CardPaymentStatus.Success, CardDetail = new MemberCardV4Model { Serial = "9704000000001234" } };
            // First throws if no loaded region has a route with a vehicle type.
            var vehicle = SessionStore.Current.Regions.Values.SelectMany(r => r.Routes).SelectMany(r => r.VehicleTypes).First();
            // The booking home, under the news it shows once after the app's start.
            yield return ("NewsPopup", next.ShowMainBooking);
            yield return ("SignInPageOfG7", () => PageMap.Next(next.GetSignInPage(new SignInParam())));
            yield return ("SignUpG7Page", () => PageMap.Next(next.GetSignUpPage(new RegisterParam())));
            yield return ("ValidateSmsV2Page", () => PageMap.Next(next.GetValidateSmsPage(new ValidateSmsParam())));
            yield return ("SetupPasswordPage", () => PageMap.Next(next.GetSetupPasswordPage(new SetupPasswordParam())));
            yield return ("HomeDashboardTabPage", () => PageMap.Next(next.GetHomeDashboardTabPage()));
            yield return ("PermissionPage", next.ShowPermissionPage);
            yield return ("HighlightLocationPageV2", () => next.ShowHighlightLocationPage(new HighlightLocationPageParams()));
            yield return ("ThankPopup", () => next.ShowThankPopup());
            // The discards drop the returned tasks.
            yield return ("VehicleNotEnoughWalletPopup", () => _ = next.ShowVehicleNotEnoughWalletPopup(new List<CheckBeforeBookOrderItem>()));
            yield return ("NoCarPopup", () => _ = next.ShowNoCarPopup(null, "Không có xe"));
            // With a company on the active booking, the call popup goes straight to a dial intent.
            yield return ("DIAL tel:02437171717", () => next.ShowCallPopup());
            // The company is cleared only while the call popup is shown, so the company popup
            // appears, and it is put back for the entries after this one.
            yield return ("CallCompanyPopup", () =>
            {
                var company = SessionStore.ActiveBooked.Company;
                SessionStore.ActiveBooked.Company = null;
                next.ShowCallPopup();
                SessionStore.ActiveBooked.Company = company;
            });
            yield return ("AccountDetailOfG7Page", next.ShowAccountDetailPage);
            yield return ("AccountEditPage", () => next.ShowAccountEditPage());
            yield return ("AccountPage", next.ShowAccountPage);
            yield return ("VehicleTypePopup", () => next.ShowVehicleTypePopup(new VehicleTypeParam { VehicleTypes = new List<VehicleType> { vehicle } }));
            // The history tab view is a view, not a page, so it is wrapped and found by its label.
            yield return ("Label \"Lịch sử\"", () => PageMap.Next(new ContentPage { Content = next.GetDashboardHistoryTabView(true) }));
            yield return ("BookingPageOfDashBoard", () => PageMap.Next(new BookingPageOfDashBoard()));
            yield return ("OverviewPage", () => PageMap.Replace(new OverviewPage()));
            yield return ("PromotionPage", () => next.ShowConfirmPromotion(new PromotionPageParam()));
            // Two ways to reach the member card page, each checked on its own.
            yield return ("MemberCardPage", () => PageMap.Next(next.GetMemberCardPage(card)));
            yield return ("MemberCardPage", () => PageMap.ShowMemberCardPage(card));
            yield return ("EditNotePage", () => PageMap.ShowEditNotePage(new EditNotePageParams()));
            yield return ("PaymentPriceModal", () => PageMap.ShowPaymentPriceModal(new VehicleTypeModel(vehicle), SessionStore.ActiveBooked, false));
            yield return ("SearchAddressPage", () => PageMap.ShowSearchAddressPage(new SearchAddressPageParams()));
            yield return ("HistoryPage", () => PageMap.ShowHistoryPage());
            yield return ("NotifyPage", PageMap.ShowNotifyPage);
            yield return ("PromotionListPage", PageMap.ShowPromotionPage);
            yield return ("FixedRoutePage", PageMap.ShowFixedRoutePage);
            yield return ("FixedContractPage", PageMap.ShowFixedContractPage);
            yield return ("FixedTruckPage", PageMap.ShowFixedTruckPage);
            yield return ("DeveloperPage", PageMap.ToDeveloper);
            // The base navigation's sign-up and account pages have names of their own.
            var baseEdition = new NavigationNextPage();
            yield return ("SignUpPageV2", () => PageMap.Next(baseEdition.GetSignUpPage(new RegisterParam())));
            yield return ("AccountDetailPage", baseEdition.ShowAccountDetailPage);
            var pre = new NavigationNextPagePre();
            yield return ("SignInPage", () => PageMap.Next(pre.GetSignInPage(new SignInParam())));
            yield return ("SignUp", () => PageMap.Next(pre.GetSignUpPage(new RegisterParam())));
            yield return ("ValidateSmsPage", () => PageMap.Next(pre.GetValidateSmsPage(new ValidateSmsParam())));
        }

        [Fact]
        public void EveryPageTheNavigationCanShowRendersOnTheDevice()
        {
            // The server must know customer c-2 before the app stores it as the signed-in user.
            ThisMachine.BookingServer.Data.Customers["c-2"] = new BookingServer.Customer { Id = "c-2", Phone = "0912000222", Name = "Minh", IsActive = true };
            var phone = new Phone();
            phone.WaitFor("SignInPageOfG7");
            // Stored while the app is on sign-in, as Phone.SignedIn does, but without a restart.
            phone.OnMainThread(() => UserDao.Insert(new User { Id = "c-2", Phone = "0912000222", Name = "Minh" }));
            phone.WaitUntil(() => SessionStore.Current.Regions.Any());
            // As the booking home does from the phone's position: the region, its route and vehicle.
            phone.OnMainThread(() => SessionStore.ActiveBooked.UpdateFullByLocation(21.0288f, 105.8525f, null));
            // ToList runs the whole iterator on the test's thread before any page is shown,
            // including the vehicle lookup, so regions and the active booking must already be
            // loaded.
            foreach (var (shown, show) in Navigation(PageMap.NavigationNextPage).ToList())
            {
                phone.OnMainThread(() =>
                {
                    // Clears the popups, then the modals without animation, then the page stack,
                    // so each entry is shown from an empty start page.
                    PopupNavigation.Instance.PopAllAsync();
                    while (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
                        Application.Current.MainPage.Navigation.PopModalAsync(false);
                    PageMap.Replace(new ContentPage { Title = "start" });
                });
                phone.OnMainThread(show);
                // The name may appear anywhere on the screen, as a heading, label or intent line.
                phone.WaitFor(shown);
            }
        }
    }
}
