using Shared.Business.Models.Extender;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Core.Binary;
using Shared.Core.JLocation;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Components.Home.Book.Reload
{
    /// <summary>
    /// A fresh start: the pickup is where the device is, else where the last booking picked up;
    /// the pin is moved there and the pickup's address loads.
    /// </summary>
    public class BookingFragmentProcessStartLoaded : BookingFragmentProcessNone
    {
        public BookingFragmentProcessStartLoaded(BookingFragmentViewModel viewModel) : base(viewModel)
        {
        }

        public override void ShowSrcAddress()
        {
            Property.SetFromAddressText(Strings.AddressLoadding);
            LocateDevice();
        }

        /// <summary>The pin is placed by the device's position, once it is known.</summary>
        public override void MoveMapWhenSizeChanged()
        {
        }

        private async void LocateDevice()
        {
            var position = SessionStore.CurrentLocation;
            if (position.IsOrigin())
            {
                var location = await FuseLocationService.GetLocationWaitingAsync();
                if (location != null && !location.IsOrigin())
                {
                    position = new Position(location.Latitude, location.Longitude);
                    SessionStore.CurrentLocation = position;
                }
            }

            // A pickup the user chose meanwhile is kept.
            if (ViewModel.FirstState.IsFlag(BookingFragmentFirstState.AutoMoveLocation)) return;

            if (position.IsOrigin())
            {
                if (ActiveBooked.SrcAddress.IsOrigin()) return;
                position = ActiveBooked.SrcAddress.Position;
            }

            CenterMarker?.MoveCenterCameraWithLoadSrcAddress(position);
        }
    }
}
