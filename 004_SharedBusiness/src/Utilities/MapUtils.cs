using System;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Utilities
{
    public static class MapUtils
    {
        /// <summary>
        /// True when the two points differ by less than the tolerance, in degrees, in both
        /// latitude and longitude; the default tolerance is 0.0002.
        /// </summary>
        public static bool IsBetweenLatLng(double lat1, double lng1, double lat2, double lng2, float tolerance = 0.0002f)
        {
            return Math.Abs(lat1 - lat2) < tolerance && Math.Abs(lng1 - lng2) < tolerance;
        }

        public static bool IsBetweenLatLng(double lat, double lng, Position position, float tolerance = 0.0002f)
        {
            return IsBetweenLatLng(lat, lng, position.Latitude, position.Longitude, tolerance);
        }
    }
}
