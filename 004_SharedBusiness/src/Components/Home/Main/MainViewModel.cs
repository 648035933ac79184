using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Storage;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// View model of a step (fragment) of the home page. The page attaches it when it shows the
    /// step; SetContent then runs, with BookingPageViewModel, NextFragment and MapManager set.
    /// </summary>
    public class MainViewModel : ViewModel
    {
        public BookingPageViewModel BookingPageViewModel { get; private set; }

        public NextFragment NextFragment => BookingPageViewModel.NextFragment;

        public MapManager MapManager => BookingPageViewModel.MapManager;

        public ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

        internal void Attach(BookingPageViewModel bookingPageViewModel)
        {
            BookingPageViewModel = bookingPageViewModel;
            SetContent();
        }

        internal void OnViewSizeChanged(double width, double height)
        {
            SizeChanged(width, height);
        }

        /// <summary>The step is on the page: draw it on the map, start its processes.</summary>
        protected virtual void SetContent()
        {
        }

        /// <summary>The step's panel changed size, e.g. to keep the map clear of it.</summary>
        protected virtual void SizeChanged(double width, double height)
        {
        }
    }
}
