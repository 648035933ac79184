using System;
using Shared.Business.Components.Home.Book;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// The pin at the centre of the booking map: where the camera stops is the pickup. A move
    /// made by the app, not the user, locks the next camera stop so it loads nothing.
    /// </summary>
    public class PinModelViewModel : ViewViewModel
    {
        private Color _tintColor = Shared.Core.Resources.Colors.Primary;
        private Action<Location> _locationChanged;

        public PinModelViewModel(BookingFragmentViewModel viewModel)
        {
            ViewModel = viewModel;
            IsVisible = true;
            ViewModel.MapManager.MapView.CameraIdled += (sender, args) => CameraIdled(args.Position);
        }

        protected BookingFragmentViewModel ViewModel { get; }

        /// <summary>The step whose centre this pin is.</summary>
        protected MainViewModel CenterImageViewModel => ViewModel;

        public Color TintColor
        {
            get => _tintColor;
            set => SetProperty(ref _tintColor, value);
        }

        /// <summary>The next camera stop is the app's own move and loads no pickup.</summary>
        public bool LockCameraIdled { get; set; }

        /// <summary>
        /// Follows the device's position fixes until UnsubscribeLocationChanged, while its step is
        /// the one on the page: a fix during a later step leaves the pickup confirmed there alone.
        /// </summary>
        protected void SubscribeLocationChanged(Action<Position> action)
        {
            UnsubscribeLocationChanged();
            _locationChanged = location =>
            {
                if (ViewModel.IsShown) action(new Position(location.Latitude, location.Longitude));
            };
            LocationUpdateChanged.Changed += _locationChanged;
        }

        protected void UnsubscribeLocationChanged()
        {
            LocationUpdateChanged.Changed -= _locationChanged;
            _locationChanged = null;
        }

        /// <summary>Centres the map on the position (at the zoom, when one is given); the stop loads the pickup there.</summary>
        public virtual void MoveCenterCameraWithLoadSrcAddress(Position position, float zoom = 0)
        {
            LockCameraIdled = false;
            var mapView = ViewModel.MapManager.MapView;
            mapView.MoveCamera(zoom > 0
                ? CameraUpdateFactory.NewPositionZoom(position, zoom)
                : CameraUpdateFactory.NewPosition(position));
        }

        public virtual void MoveCenterCameraNotLoadSrcAddress(Position position)
        {
            LockCameraIdled = true;
            ViewModel.MapManager.MoveCenterCamera(position.Latitude, position.Longitude);
        }

        public virtual void DrawStartMarker(Position position)
        {
            ViewModel.MapManager.DrawStartMarker(position);
        }

        /// <summary>
        /// The pickup becomes the point under the pin, with a loading text and only its
        /// coordinates until the landmark and route lookup fills in the rest.
        /// </summary>
        public virtual void CameraIdled(CameraPosition cameraPosition)
        {
            if (LockCameraIdled)
            {
                LockCameraIdled = false;
                return;
            }

            var address = new BaAddress
            {
                FormattedAddress = Strings.AddressLoadding,
                Lat = cameraPosition.Target.Latitude.Float(),
                Lng = cameraPosition.Target.Longitude.Float()
            };
            CenterImageViewModel.ActiveBooked.SrcAddress = address;
            ViewModel.UpdateLandmarkRouteVehicle(address.Lat, address.Lng);
        }
    }
}
