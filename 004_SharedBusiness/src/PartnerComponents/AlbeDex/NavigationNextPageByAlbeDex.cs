/*
 * Shows this partner's own booking-confirm view while keeping every other JalbeTor2023 navigation
 * step as inherited. The navigation class returns a NextFragmentAlbeDex for book pages, and that
 * fragment overrides only how booking confirmation is shown.
 */
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.Main;
using Shared.Business.PartnerComponents.JalbeTor2023;
using Shared.Business.PartnerComponents.JalbeTor2023.Book;

namespace Shared.Business.PartnerComponents.AlbeDex
{
    /// <summary>
    /// Swaps in this partner's next-fragment and keeps the rest of the JalbeTor2023 navigation.
    /// </summary>
    public class NavigationNextPageByAlbeDex : NavigationNextPageByJalbeTor2023
    {
        public override NextFragment GetBookNextFragment(IPageViewModel pageViewModel)
        {
            return new NextFragmentAlbeDex(pageViewModel);
        }
    }
    
    public class NextFragmentAlbeDex : NextFragmentJalbeTor2023
    {
        public NextFragmentAlbeDex(IPageViewModel pageViewModel) : base(pageViewModel)
        {
        }
        
        /// <summary>
        /// Passes the param unchanged to the partner confirm view, which the page view model then
        /// shows.
        /// </summary>
        protected override void ShowBookingConfirmFragment(BookingFragmentParam param)
        {
            IPageViewModel.ShowView(new BookingConfirmFragmentAlbeDex(param));
        }
    }
}
