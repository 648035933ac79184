using System;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Storage;
using Shared.Connect.Controller.OrderTrip;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Book
{
    /// <summary>
    /// What the booking steps share: the page they are on, its map and flow, and the cars near the
    /// pickup, followed while the step is shown.
    /// </summary>
    public class BookingSuperProcess
    {
        /// <summary>How often the cars near the pickup are asked for again.</summary>
        private static readonly TimeSpan NearCarInterval = TimeSpan.FromSeconds(3);

        private bool _isNearCarStopped;

        public BookingSuperProcess(BookingPageViewModel bookingPageViewModel)
        {
            BookingPageViewModel = bookingPageViewModel;
        }

        public BookingPageViewModel BookingPageViewModel { get; }

        public NextFragment NextFragment => BookingPageViewModel.NextFragment;

        public MapManager MapManager => BookingPageViewModel.MapManager;

        public ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

        /// <summary>
        /// Draws the free cars near the pickup and follows the server's positions every few
        /// seconds until StopNearCarRealtime; once stopped, this step follows them no more.
        /// </summary>
        public void RequestNearCar()
        {
            if (_isNearCarStopped)
                return;
            RequestNearCarOnce();
            Device.StartTimer(NearCarInterval, () =>
            {
                if (!_isNearCarStopped)
                    RequestNearCarOnce();
                return !_isNearCarStopped;
            });
        }

        private async void RequestNearCarOnce()
        {
            await new GetNearCarController()
                .OnSubscribe(new GetNearCarRequest
                {
                    Lat = ActiveBooked.SrcAddress.Lat,
                    Lng = ActiveBooked.SrcAddress.Lng
                })
                .OnComplete(response =>
                {
                    if (!_isNearCarStopped)
                        MapManager.DrawNearCarMarkers(response.Cars);
                });
        }

        /// <summary>The nearby cars are followed no more and leave the map.</summary>
        public void StopNearCarRealtime()
        {
            _isNearCarStopped = true;
            MapManager.RemoveNearCarMarkers();
        }

        public virtual void OnAppearView()
        {
        }

        public virtual void OnDisappearView()
        {
        }
    }
}
