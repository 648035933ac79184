using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Storage;
using Shared.Business.Utilities;

namespace Shared.Business.Components.Home.Book.Reload
{
    /// <summary>
    /// Fills the booking step with the booking as it stands: its pickup and destinations, with
    /// the camera on the pickup. The subclasses fill it for a fresh start or a way back.
    /// </summary>
    public class BookingFragmentProcessNone
    {
        public BookingFragmentProcessNone(BookingFragmentViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        protected BookingFragmentViewModel ViewModel { get; }

        protected ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

        protected BookingFragmentProperty Property => ViewModel.Property;

        protected MapManager MapManager => ViewModel.MapManager;

        protected PinModelViewModel CenterMarker => ViewModel.CenterMarkerViewModel;

        public virtual void SetContent()
        {
            ShowSrcAddress();
            ShowDstAddress();
        }

        public virtual void ShowSrcAddress()
        {
            Property.SetFromAddressText(UiUtils.UpdateAddress(ActiveBooked.SrcAddress));
            ViewModel.UpdateLandmarkRouteVehicle(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng);
        }

        public virtual void ShowDstAddress()
        {
            Property.ShowDstAddress(ActiveBooked.DstAddress, ActiveBooked, MapManager);
            if (ActiveBooked.IsValidDstAddress() && ViewModel.IsVisibleHeader())
            {
                ViewModel.Header.SetCloseHeader();
            }
        }

        /// <summary>The panel has its size: the camera goes to the pickup, which stays as it is.</summary>
        public virtual void MoveMapWhenSizeChanged()
        {
            if (ActiveBooked.SrcAddress.IsOrigin()) return;
            CenterMarker?.MoveCenterCameraNotLoadSrcAddress(ActiveBooked.SrcAddress.Position);
        }
    }
}
