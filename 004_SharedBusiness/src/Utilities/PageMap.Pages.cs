/*
 * Opens each of the app's screens through PageMap. Most methods push a new page with Next, so
 * going back returns to the caller. The permission screen goes through Replace instead and becomes
 * the whole stack. The fare modal goes through NavigationModal rather than the page stack. The
 * member card page is built by NavigationNextPage, so an edition's subclass, set at start, decides
 * which page shows the card.
 */
using Shared.Business.Components;
using Shared.Business.Components.History;
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Components.Search;
using Shared.Business.Form;
using Shared.Business.Storage;
using Shared.Connect.Controller.Card;
using Shared.Core.Utilities;

namespace Shared.Business
{
    /// <summary>The app's screens, opened on the navigation of PageMap.</summary>
    public static partial class PageMap
    {
        /// <summary>The installed edition's navigation; an edition sets its own subclass at the start.</summary>
        public static NavigationNextPage NavigationNextPage { get; set; } = new NavigationNextPage();

        /// <summary>The permission screen, as the new root, after sign-in or the overview.</summary>
        public static void ShowPermissionPage()
        {
            // Replace drops every earlier page and calls OnDestroy on their view models, so back
            // cannot lead to sign-in or the overview again.
            Replace(new Components.Permission.PermissionPage());
        }

        public static void ShowMemberCardPage(CustGetCardDetailV4Response response)
        {
            // The page is not built here: the edition's NavigationNextPage subclass returns it
            // from the response.
            Next(NavigationNextPage.GetMemberCardPage(response));
        }

        public static void ShowEditNotePage(EditNotePageParams param)
        {
            Next(new EditNotePage(param));
        }

        /// <summary>The fare of the vehicle type, as a modal over the confirm screen.</summary>
        public static async void ShowPaymentPriceModal(VehicleTypeModel vehicleTypeModel, ActiveBookedStore activeBooked, bool isFixedByApp)
        {
            // async void, so the caller carries on at once and the modal is never pushed with Next
            // onto PageMap's stack.
            await NavigationModal.Show(new Components.Home.Confirm.PaymentPriceModal(vehicleTypeModel, activeBooked, isFixedByApp));
        }

        public static void ShowSearchAddressPage(SearchAddressPageParams param)
        {
            Next(new SearchAddressPage(param));
        }

        public static void ShowHistoryPage(string title = null, HistoryPageParam param = null)
        {
            // Both arguments may stay null; they go to HistoryPage unchanged.
            Next(new HistoryPage(title, param));
        }

        public static void ShowNotifyPage()
        {
            Next(new Components.Notification.NotifyPage());
        }

        public static void ShowPromotionPage()
        {
            Next(new Components.Promotion.PromotionListPage());
        }

        public static void ShowFixedRoutePage()
        {
            Next(new Components.Fixed.FixedRoutePage());
        }

        public static void ShowFixedContractPage()
        {
            Next(new Components.Fixed.FixedContractPage());
        }

        public static void ShowFixedTruckPage()
        {
            Next(new Components.Fixed.FixedTruckPage());
        }

        public static void ToDeveloper()
        {
            Next(new Components.Developer.DeveloperPage());
        }
    }
}
