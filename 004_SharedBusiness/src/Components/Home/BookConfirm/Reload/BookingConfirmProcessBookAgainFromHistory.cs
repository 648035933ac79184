/*
 * Rebuilds the confirm screen for a trip booked again from history. The pickup text and start
 * marker come from the stored booking. When a valid destination exists, the header switches to
 * close and a fresh fare and promotion request is made instead of reusing old route data. Without
 * a destination, the map falls back to the base sizing behaviour.
 */
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.Book.Reload;
using Shared.Business.Utilities;
using Shared.Connect.Constant;
using Shared.Core.Extender;
using System;
using Xamarin.Essentials;

namespace Shared.Business.Components.Home.BookConfirm.Reload
{
    public class BookingConfirmProcessBookAgainFromHistory : BookingFragmentProcessNone
    {
        BookingConfirmFragmentViewModel BookingConfirmVm => ViewModel.CastObject<BookingConfirmFragmentViewModel>();

        public BookingConfirmProcessBookAgainFromHistory(Book.BookingFragmentViewModel viewModel) : base(viewModel)
        {

        }

        public override void ShowSrcAddress()
        {
            ViewModel.InitCenterMarker(false);

            Property.SetFromAddressText(ActiveBooked.SrcAddress.UpdateAddress());

            CenterMarker.DrawStartMarker(ActiveBooked.SrcAddress.Position);
        }

        public override async void ShowDstAddress()
        {
            Property.ShowDstAddress(ActiveBooked.DstAddress, ActiveBooked, MapManager);

            if (ActiveBooked.IsValidDstAddress())
            {
                ViewModel.Header.SetCloseHeader();

                await BookingConfirmVm.RequestPriceAndSaleOffCode(PromotionActionType.Promotion, true);
            }
        }

        public override void MoveMapWhenSizeChanged()
        {
            CenterMarker.LockCameraIdled = true;

            // The base move runs only when there is no valid destination.
            if (!ActiveBooked.IsValidDstAddress())
            {
                base.MoveMapWhenSizeChanged();
            }
        }

    }
}
