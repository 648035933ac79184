using System;
using System.Threading.Tasks;
using Shared.Core.JLocation;
using Xamarin.Essentials;

namespace Shared.Core.Utilities
{
    /// <summary>The positions the device reports, as they come.</summary>
    public static class LocationUpdateChanged
    {
        private static readonly TimeSpan MaxAge = TimeSpan.FromMinutes(1);
        private static Location _last;

        public static event Action<Location> Changed;

        /// <summary>The last position while it is recent, else a new fix; null when there is none.</summary>
        public static async Task<Location> GetLastLocationByTime()
        {
            if (_last == null || DateTimeOffset.Now - _last.Timestamp > MaxAge)
                await FuseLocationService.GetLocationWaitingAsync();
            return _last;
        }

        internal static void Update(Location location)
        {
            if (location == null)
                return;
            _last = location;
            Changed?.Invoke(location);
        }
    }
}
