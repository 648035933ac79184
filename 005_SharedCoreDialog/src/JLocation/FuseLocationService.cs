using System;
using System.Threading.Tasks;
using Shared.Core.Dependency;
using Shared.Core.Utilities;
using Xamarin.Essentials;

namespace Shared.Core.JLocation
{
    /// <summary>The device's position, from the platform's fused location provider.</summary>
    public static class FuseLocationService
    {
        private static readonly TimeSpan FixTimeout = TimeSpan.FromSeconds(10);

        /// <summary>Waits for a fix and reports it to LocationUpdateChanged; null when there is none.</summary>
        public static async Task<Location> GetLocationWaitingAsync()
        {
            try
            {
                if (await Permissions.RequestAsync<Permissions.LocationWhenInUse>() != PermissionStatus.Granted)
                    return null;
                var location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium, FixTimeout));
                LocationUpdateChanged.Update(location);
                return location;
            }
            catch (FeatureNotEnabledException)
            {
                return null;
            }
        }

        /// <summary>False when the device's location is turned off.</summary>
        public static async Task<bool> EnableGps()
        {
            try
            {
                await Geolocation.GetLastKnownLocationAsync();
                return true;
            }
            catch (FeatureNotEnabledException)
            {
                return false;
            }
        }

        public static void OpenLocationSettings() => NativeHelperService.Current.OpenLocationSettings();
    }
}
