/*
 * Asks for location-while-in-use access, or lets the user skip it, and in both cases moves on to
 * the booking home.
 */
using Shared.Business.Base;
using Shared.Business.Resources;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.MVVM;
using Xamarin.Essentials;

namespace Shared.Business.Components.Permission
{
    /// <summary>
    /// Asks for the location after sign-in: allowed or not, the booking home follows; without it
    /// the pickup is entered by hand.
    /// </summary>
    public class PermissionPageViewModel : BaseViewModel
    {
        public PermissionPageViewModel()
        {
            AllowCommand = new DelegateCommand(Allow, 500);
            EnterLocationCommand = new DelegateCommand(EnterLocation, 500);
        }

        public DelegateCommand AllowCommand { get; }

        public DelegateCommand EnterLocationCommand { get; }

        private async void Allow()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
            // The system prompt appears only when access is not already granted.
            if (status != PermissionStatus.Granted)
                status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            if (status != PermissionStatus.Granted)
                Toast.Show(Strings.EnterLocationAlert, ToastDuration.Normal);
            // Reached whether or not access was granted; a refusal only adds the toast.
            await BaseApp.ShowMainBooking();
        }

        private void EnterLocation()
        {
            Toast.Show(Strings.EnterLocationAlert, ToastDuration.Normal);
            // Goes on without asking, through the navigation's own ShowMainBooking rather than
            // BaseApp's.
            PageMap.NavigationNextPage.ShowMainBooking();
        }
    }
}
