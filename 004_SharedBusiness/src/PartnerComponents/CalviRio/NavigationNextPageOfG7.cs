/*
 * Supplies the pages this partner uses by overriding navigation hooks from NavigationNextPage. The
 * Get methods only build and return a page or fragment and leave it to the caller to show it. The
 * Show methods act at once, either by pushing a new page through PageMap.Next or by handing off to
 * inherited base logic.
 */
using Shared.Business.Components;
using Shared.Business.PartnerComponents.CalviRio.Account;
using Shared.Business.PartnerComponents.CalviRio.Book;
using Shared.Business.PartnerComponents.CalviRio.Register;
using Shared.Core.Widget;

namespace Shared.Business.PartnerComponents.CalviRio
{
	public class NavigationNextPageOfG7 : NavigationNextPage
	{
		public override Components.Home.Main.NextFragment GetBookNextFragment(Components.Home.Main.IPageViewModel pageViewModel)
		{
			return new NextFragmentOfG7(pageViewModel);
		}

        public override LfContentPage GetHomeBookingPage()
        {
            return new BookingPageOfG7();
        }

        public override void ShowMainBooking()
        {
            // Passes true to the inherited ShowHomeBookingPage, whose flag meaning is set in the
            // base class.
            ShowHomeBookingPage(true);
        }

        public override void ShowAccountDetailPage()
        {
            PageMap.Next(new AccountDetailOfG7Page());
        }

        public override void ShowHighlightLocationPage(Components.HighlightLocation.HighlightLocationPageParams param)
        {
            // Forwards the caller's parameters unchanged to the V2 highlight location page.
            PageMap.Next(new Components.HighlightLocation.HighlightLocationPageV2(param));
        }

        public override Xamarin.Forms.Page GetSignInPage(Components.Register.SignInParam param)
        {
            // Returns the page without navigating to it, so the caller controls how it is
            // presented.
            return new SignInPageOfG7(param);
        }

        public override Xamarin.Forms.Page GetSignUpPage(Components.Register.RegisterParam registerParam)
        {
            return new SignUpG7Page(registerParam);
        }
    }
}
