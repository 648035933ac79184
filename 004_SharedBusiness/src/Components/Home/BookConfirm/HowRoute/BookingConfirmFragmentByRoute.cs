/*
 * Adapts the shared route-based booking fragment for the confirm screen. On init it sets the taxi
 * route for navigation and replaces the booking button with one labelled for booking a taxi. Both
 * that button and any BookingTrip call are forwarded to the confirm view model, which performs the
 * booking.
 */
using Shared.Connect.Constant;
using Shared.Core.MVVM;
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.Book.HowRoute;
using Shared.Business.Resources;
using Shared.Core;
using Shared.Core.Utilities;
using Shared.Connect.Controller.OrderTrip;

namespace Shared.Business.Components.Home.BookConfirm.HowRoute
{
    public class BookingConfirmFragmentByRoute : BookingFragmentByRoute
    {
        private readonly BookingConfirmFragmentViewModel _bookingConfirmFragmentViewModel;

        public BookingConfirmFragmentByRoute(BookingConfirmFragmentViewModel viewModel) : base(viewModel)
        {
            _bookingConfirmFragmentViewModel = viewModel;
        }

        protected override void Init(Book.BookingFragmentViewModel viewModel)
        {
            viewModel.NextFragment.SetTaxiRoute(viewModel.BookingPageViewModel);

            BookingButton = new LabelLabelViewModel<string, string, Xamarin.Forms.View>(() =>
            {
                BookingTrip();
            })
            {
                Text = Strings.BookTaxiBtn
            };
        }

        public override void BookingTrip(Storage.Bo.ScheduleOrder t = null)
        {
            _bookingConfirmFragmentViewModel.BookingTrip(t);
        }
    }
}
