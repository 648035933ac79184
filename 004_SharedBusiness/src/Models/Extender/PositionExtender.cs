/*
 * Extension helpers on Xamarin.Essentials Location and Google Maps Position. They copy one
 * location into another, test for a zero coordinate, and measure distance in metres.
 */
using System;
using Xamarin.Essentials;
using GoogleMapPosition = Xamarin.Forms.GoogleMaps.Position;

namespace Shared.Business.Models.Extender
{
    public static class PositionExtender
    {
        /// <summary>
        /// Copies timestamp, coordinates, altitude, accuracy, speed and course into dst in place; a
        /// null source leaves dst untouched.
        /// </summary>
        public static void Set(this Location dst, Location src)
        {
            if (src == null) return;
            dst.Timestamp = src.Timestamp;
            dst.Latitude = src.Latitude;
            dst.Longitude = src.Longitude;
            dst.Altitude = src.Altitude;
            dst.Accuracy = src.Accuracy;
            dst.Speed = src.Speed;
            dst.Course = src.Course;
        }

        /// <summary>
        /// True when either coordinate is exactly zero, not only both, so a point with latitude 0
        /// also counts.
        /// </summary>
        public static bool IsOrigin(this GoogleMapPosition dst)
        {
            return dst.Latitude.Equals(0) || dst.Longitude.Equals(0);
        }

        /// <summary>
        /// Also true for a null location, so callers need no separate null check.
        /// </summary>
        public static bool IsOrigin(this Location dst)
        {
            return dst == null || dst.Latitude.Equals(0) || dst.Longitude.Equals(0);
        }

        /// <summary>
        /// Same test as IsOrigin on Position, but called as a plain static method.
        /// </summary>
        public static bool Origin(GoogleMapPosition dst)
        {
            return dst.Latitude.Equals(0) || dst.Longitude.Equals(0);
        }


        /// <summary>
        /// Xamarin.Essentials gives kilometres, scaled here to metres: 1.25 km returns 1250.
        /// </summary>
        public static double CalculateDistance(this GoogleMapPosition from, GoogleMapPosition to)
        {
            return Location.CalculateDistance(from.Latitude, from.Longitude,
                to.Latitude, to.Longitude, DistanceUnits.Kilometers) * 1000;
        }


    }
}
