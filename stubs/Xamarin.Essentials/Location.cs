// Stand-in for Xamarin.Essentials: locations and the device's GPS. The device holds one position
// (central Hanoi unless it moves it), which is both the last known and the current fix.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum DistanceUnits
    {
        Kilometers
    }

    public class Location
    {
        const double EarthRadiusKm = 6371;

        public Location()
        {
        }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public DateTimeOffset Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Altitude { get; set; }
        public double? Accuracy { get; set; }
        public double? Speed { get; set; }
        public double? Course { get; set; }

        /// <summary>The great-circle (haversine) distance.</summary>
        public static double CalculateDistance(double latitudeStart, double longitudeStart, double latitudeEnd, double longitudeEnd, DistanceUnits units)
        {
            var dLat = ToRadians(latitudeEnd - latitudeStart);
            var dLng = ToRadians(longitudeEnd - longitudeStart);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                    + Math.Cos(ToRadians(latitudeStart)) * Math.Cos(ToRadians(latitudeEnd)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            var km = EarthRadiusKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            switch (units)
            {
                case DistanceUnits.Kilometers:
                    return km;
                default:
                    throw new ArgumentOutOfRangeException(nameof(units));
            }
        }

        static double ToRadians(double degrees) => degrees * Math.PI / 180;
    }

    public enum GeolocationAccuracy
    {
        Medium
    }

    public class GeolocationRequest
    {
        /// <summary>The device's fix is immediate and exact, so neither is kept.</summary>
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
        }
    }

    /// <summary>The device's location is always on, so this is never thrown here.</summary>
    public class FeatureNotEnabledException : InvalidOperationException
    {
    }

    public static class Geolocation
    {
        /// <summary>The device's GPS position; the device moves it.</summary>
        internal static Location DevicePosition { get; set; } = new Location(21.0285, 105.8542);

        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Fix());

        public static Task<Location> GetLocationAsync(GeolocationRequest request) => Task.FromResult(Fix());

        /// <summary>A fresh copy, so that the caller's changes stay its own.</summary>
        static Location Fix() => new Location(DevicePosition.Latitude, DevicePosition.Longitude)
        {
            Timestamp = DateTimeOffset.UtcNow
        };
    }
}
