using Shared.Business.Components.Home.Main;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Home.ViewCar
{
    /// <summary>
    /// The booked trip waiting for a driver: its addresses, with the pickup on the map, and the
    /// cancel. The trip's channel starts here when the page has none (a retry clears it).
    /// </summary>
    public class WaitDriverFragmentViewModel : ViewCarFragmentViewModel
    {
        public WaitDriverFragmentViewModel()
        {
            CancelBookCommand = new DelegateCommand(CancelBookExecute, 500);
        }

        public DelegateCommand CancelBookCommand { get; }

        /// <summary>The cancel's text for the flow (taxi or delivery).</summary>
        public string CancelText => ActiveBooked.Resource?.BookCancelBtn ?? Resources.Strings.BookCancelBtn;

        protected override void SetContent()
        {
            if (BookingPageViewModel.ViewCarTcpProcess == null)
                BookingPageViewModel.ViewCarTcpProcess = NextFragment.CreateViewCarTcpProcess(BookingPageViewModel);
            FromAddress = ActiveBooked.SrcAddress.FormattedAddress;
            ToAddress = ActiveBooked.IsValidDstAddress() ? ActiveBooked.DstAddress.FormattedAddress : null;
            ToAddress2 = ActiveBooked.IsValidDstAddress2() ? ActiveBooked.DstAddress2.FormattedAddress : null;
            MapManager?.DrawStartMarker(ActiveBooked.SrcAddress);
            MapManager?.MoveCenterCamera(ActiveBooked.SrcAddress);
        }

        private void CancelBookExecute()
        {
            PageMap.Next(new TripCancelPage(new TripCancelPageParam
            {
                CallBack = reason => ViewCarTcpProcess?.CancelTrip(reason)
            }));
        }
    }
}
