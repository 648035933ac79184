using Shared.Business.Components.Home.ViewCar.TcpProcess;

namespace Shared.Business.Components.Home.Main
{
    public partial class BookingPageViewModel
    {
        /// <summary>The trip's channel while a car is booked; null makes the car view start a new one.</summary>
        public ViewCarTcpProcess ViewCarTcpProcess { get; set; }

        /// <summary>
        /// Set by the trip's channel when the trip found no car; the booking step that shows next
        /// offers it once, with the company's phone (BookingUtils.ShowNoCarPopupCallPhone).
        /// </summary>
        public string NoCarMessage { get; set; }

        /// <summary>The trip that found no car, handed to the no-car notice, whose retry books it again.</summary>
        public ViewCarTcpProcess NoCarTcpProcess { get; set; }
    }
}
