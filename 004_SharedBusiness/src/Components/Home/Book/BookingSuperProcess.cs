using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Storage;

namespace Shared.Business.Components.Home.Book
{
    /// <summary>
    /// What the booking steps share: the page they are on, its map and flow, and the cars near the
    /// pickup, followed while the step is shown.
    /// </summary>
    public class BookingSuperProcess
    {
        public BookingSuperProcess(BookingPageViewModel bookingPageViewModel)
        {
            BookingPageViewModel = bookingPageViewModel;
        }

        public BookingPageViewModel BookingPageViewModel { get; }

        public NextFragment NextFragment => BookingPageViewModel.NextFragment;

        public MapManager MapManager => BookingPageViewModel.MapManager;

        public ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

        /// <summary>
        /// Follows the cars near the pickup until StopNearCarRealtime. The booking server offers
        /// this client no nearby-car call, so there are no cars to draw.
        /// </summary>
        public void RequestNearCar()
        {
        }

        public void StopNearCarRealtime()
        {
        }

        public virtual void OnAppearView()
        {
        }

        public virtual void OnDisappearView()
        {
        }
    }
}
