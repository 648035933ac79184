using Shared.Business.Components.Home.ViewCar.TcpProcess;

namespace Shared.Business.Components.Home.Main
{
    public partial class BookingPageViewModel
    {
        /// <summary>The trip's channel while a car is booked; null makes the car view start a new one.</summary>
        public ViewCarTcpProcess ViewCarTcpProcess { get; set; }

        /// <summary>
        /// Set by the trip's channel when the trip found no car; the booking step that shows next
        /// hands it once to the no-car notice, with the company's phone and the retry of the trip
        /// (BookingUtils.ShowNoCarPopupCallPhone).
        /// </summary>
        public ViewCarTcpProcess NoCarTcpProcess { get; set; }
    }
}
