using System.Windows.Input;
using Shared.Business.Components.Home.Book;
using Shared.Core.Dependency;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>
    /// The confirm step's rows and buttons: the addresses (as the booking step has them), the
    /// my-location and booking commands, the booking at the app's fixed price, and the padding
    /// that keeps the panel clear of the screen's edge.
    /// </summary>
    public class ConfirmFragmentProperty : BookingFragmentProperty
    {
        private ICommand _tapMyLocationCommand;
        private ICommand _bookingCarCommand;
        private ViewViewModel _bookingCarByApp = new ViewViewModel { IsVisible = false };
        private Thickness _paddingBottom;

        public ICommand TapMyLocationCommand
        {
            get => _tapMyLocationCommand;
            set => SetProperty(ref _tapMyLocationCommand, value);
        }

        public ICommand BookingCarCommand
        {
            get => _bookingCarCommand;
            set => SetProperty(ref _bookingCarCommand, value);
        }

        /// <summary>Books at the app's fixed price; shown once a destination is chosen.</summary>
        public ViewViewModel BookingCarByApp
        {
            get => _bookingCarByApp;
            set => SetProperty(ref _bookingCarByApp, value);
        }

        public Thickness PaddingBottom
        {
            get => _paddingBottom;
            set => SetProperty(ref _paddingBottom, value);
        }

        /// <summary>The panel's bottom padding, above the screen's safe area.</summary>
        public ConfirmFragmentProperty InitVerticalPadding()
        {
            var inset = NativeHelperService.Current.GetSafeAreaInset();
            PaddingBottom = new Thickness(12, 8, 8, 8 + inset.Bottom);
            return this;
        }
    }
}
