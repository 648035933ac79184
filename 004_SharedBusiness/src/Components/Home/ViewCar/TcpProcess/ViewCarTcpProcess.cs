using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.Main;
using Shared.Connect.Tcp.Writer;

namespace Shared.Business.Components.Home.ViewCar.TcpProcess
{
    /// <summary>
    /// The booked trip's channel to the booking server (the trip's TCP connection): it sends the
    /// booking and the rider's requests and brings the trip's events to the page. The channel
    /// itself is not here yet, so nothing is sent and no trip event arrives; what the rider asks
    /// for is done on this side only.
    /// </summary>
    public class ViewCarTcpProcess
    {
        public ViewCarTcpProcess(BookingPageViewModel controller)
        {
            Controller = controller;
        }

        /// <summary>The home page whose steps the trip's events change.</summary>
        public BookingPageViewModel Controller { get; }

        /// <summary>
        /// The rider cancels with the reason given: the trip is left and the booking form comes
        /// back with the booking as it was.
        /// </summary>
        public void CancelTrip(ClientCancelPropertyExtension reason)
        {
            Controller.ViewCarTcpProcess = null;
            Controller.NextFragment.ShowBookingFragmentOfTrip(BookingFragmentByTrip.BackFromViewCar);
        }

        /// <summary>
        /// Sends the rider's rating of the driver on the channel; true when it went. With no
        /// channel it cannot go.
        /// </summary>
        public bool SendRating(int rating, string content)
        {
            return false;
        }
    }
}
