using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Book.HowRoute
{
    /// <summary>
    /// How the booking step books on the taxi route: its booking button, and the route of a
    /// pickup point.
    /// </summary>
    public class BookingFragmentByRoute
    {
        public BookingFragmentByRoute(BookingFragmentViewModel viewModel)
        {
            ViewModel = viewModel;
            Init(viewModel);
        }

        protected BookingFragmentViewModel ViewModel { get; }

        protected ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

        protected BookingProcess BookingProcess => ViewModel.BookingProcess;

        public LabelLabelViewModel<string, string, View> BookingButton { get; protected set; }

        protected virtual void Init(BookingFragmentViewModel viewModel)
        {
            viewModel.NextFragment.SetTaxiRoute(viewModel.BookingPageViewModel);

            BookingButton = new LabelLabelViewModel<string, string, View>(() =>
            {
                BookingTrip();
            })
            {
                Text = Strings.BookTaxiBtn
            };
            BookingButton.Model = viewModel.NextFragment.CreateBookingButtonView(BookingButton);
        }

        /// <summary>The booking goes on to the confirm step.</summary>
        public virtual void BookingTrip(ScheduleOrder t = null)
        {
            BookingProcess.ShowConfirmFragment();
        }

        /// <summary>True when the point lies in a region the app serves.</summary>
        public virtual bool UpdateLandmarkRouteVehicle(double lat, double lng)
        {
            return !ActiveBooked.UpdateFullByLocation(lat, lng, ViewModel.UpdateViewWhenChangedRoute).Empty();
        }
    }
}
