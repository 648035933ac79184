/*
 * Extends the start-loaded behaviour for the confirm screen: after the base handles the size
 * change, a valid destination switches the header to close and requests fresh fare and promotion
 * results. The method is async void, so the caller does not wait for the request.
 */
using Shared.Business.Components.Home.Book.Reload;
using Shared.Connect.Constant;
using Shared.Core.Extender;
using System;

namespace Shared.Business.Components.Home.BookConfirm.Reload
{
    public class BookingConfirmProcessStartLoaded : BookingFragmentProcessStartLoaded
    {
        BookingConfirmFragmentViewModel BookingConfirmVm => ViewModel.CastObject<BookingConfirmFragmentViewModel>();

        public BookingConfirmProcessStartLoaded(Book.BookingFragmentViewModel viewModel) : base(viewModel)
        {

        }

        public override async void MoveMapWhenSizeChanged()
        {
            base.MoveMapWhenSizeChanged();

            if (ActiveBooked.IsValidDstAddress())
            {

                ViewModel.Header.SetCloseHeader();

                await BookingConfirmVm.RequestPriceAndSaleOffCode(PromotionActionType.Promotion, true);
            }
        }

    }
}
