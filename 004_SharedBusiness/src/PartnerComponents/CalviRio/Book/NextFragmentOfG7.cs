using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.Main;
using Shared.Business.PartnerComponents.RalreRio.Booking;
using Shared.Core.Binary;

namespace Shared.Business.PartnerComponents.CalviRio.Book
{
    /// <summary>
    /// The G7 edition's booking steps: its booking home (BookingFragmentG7V3, which confirms the
    /// pickup on the page the config picks) and its confirm step (NextRouteOfG7).
    /// </summary>
    public class NextFragmentOfG7 : NextFragment
    {
        public NextFragmentOfG7(IPageViewModel pageViewModel) : base(pageViewModel)
        {
        }

        public override void SetTaxiRoute(IPageViewModel pageViewModel)
        {
            NextRoute = new NextRouteOfG7(pageViewModel);
        }

        /// <summary>
        /// A null param is a fresh start; coming back from the car view reopens the confirm step,
        /// as in the base flow, and a trip booked again from the history opens it on its route.
        /// </summary>
        public override void ShowBookingFragment(BookingFragmentParam param)
        {
            if (param == null)
                param = new BookingFragmentParam(BookingFragmentByTrip.Start);
            if (param.State.IsFlag(BookingFragmentByTrip.BackFromViewCar) || param.State.IsFlag(BookingFragmentByTrip.BookAgainFromHistory))
                ShowConfirmFragment();
            else
                IPageViewModel.ShowView(new BookingFragmentG7V3(param));
        }
    }
}
