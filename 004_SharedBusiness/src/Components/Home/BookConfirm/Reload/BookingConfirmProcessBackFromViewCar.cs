/*
 * Restores the confirm screen when the user returns from the car-viewing screen, using data
 * already in the session booking instead of a new server request. The pickup text and start
 * marker, the destination, any second destination and the stored route polylines are redrawn from
 * ActiveBooked, and the promotion and vehicle displays are refreshed. When the layout size
 * changes, the camera is fitted to the route on the main thread.
 */
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.Book.Reload;
using Shared.Business.Storage.Bo;
using Shared.Business.Utilities;
using Shared.Connect.Model;
using Shared.Core.Extender;
using Xamarin.Essentials;

namespace Shared.Business.Components.Home.BookConfirm.Reload
{
    public class BookingConfirmProcessBackFromViewCar : BookingFragmentProcessNone
    {
        BookingConfirmFragmentViewModel BookingConfirmVm => ViewModel.CastObject<BookingConfirmFragmentViewModel>();

        public BookingConfirmProcessBackFromViewCar(Book.BookingFragmentViewModel viewModel) : base(viewModel)
        {

        }

        public override void SetContent()
        {
            base.SetContent();

            Property.ShowDstAddress2(ActiveBooked.DstAddress2, ActiveBooked.DstAddress, MapManager);

            BookingConfirmVm.ConfirmBookingProperty.UpdatePromotion();

            // Runs after the content is shown; BookingUtils decides whether the no-car call popup
            // appears.
            BookingUtils.ShowNoCarPopupCallPhone(BookingConfirmVm.BookingPageViewModel);
        }

        public override void ShowSrcAddress()
        {
            ViewModel.InitCenterMarker(false);

            Property.SetFromAddressText(ActiveBooked.SrcAddress.UpdateAddress());

            MapManager.DrawStartMarker(ActiveBooked.SrcAddress.Position);

        }

        public override void ShowDstAddress()
        {
            Property.ShowDstAddress(ActiveBooked.DstAddress, ActiveBooked, MapManager);

            if (ActiveBooked.IsValidDstAddress())
            {
                ViewModel.Header.SetCloseHeader();

                // The existing lines are cleared first so the stored legs are not drawn on top of
                // an older route.
                MapManager.ClearPolyline();

                MapManager.AddPolyline(ActiveBooked.DstAddress.Polyline);
                MapManager.AddPolyline(ActiveBooked.DstAddress2?.Polyline);

                BookingConfirmVm.ConfirmBookingProperty.UpdateActiveVehicle();
            }
        }

        public override void MoveMapWhenSizeChanged()
        {
            // Camera-idle handling is locked before the route fit is posted.
            CenterMarker.LockCameraIdled = true;

            MainThread.BeginInvokeOnMainThread(() =>
            {
                MapManager.ZoomBoundPolylineV2(ActiveBooked.SrcAddress, ActiveBooked.DstAddress.Polyline, ActiveBooked.DstAddress, ActiveBooked.DstAddress2?.Polyline, ActiveBooked.DstAddress2);
            });
        }

    }
}
