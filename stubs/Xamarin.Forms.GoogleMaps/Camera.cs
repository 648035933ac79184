// Stand-in for Xamarin.Forms.GoogleMaps: positions and camera updates. The text device draws no
// tiles, so a camera is only a target and a zoom level.
using System;

namespace Xamarin.Forms.GoogleMaps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public sealed class CameraPosition
    {
        public CameraPosition(Position target, double zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public Position Target { get; }
        public double Zoom { get; }
    }

    public sealed class Bounds
    {
        public Bounds(Position southWest, Position northEast)
        {
            SouthWest = southWest;
            NorthEast = northEast;
        }

        public Position SouthWest { get; }
        public Position NorthEast { get; }
    }

    /// <summary>Where a move takes the camera, worked out from where the camera is.</summary>
    public sealed class CameraUpdate
    {
        readonly Func<CameraPosition, CameraPosition> _apply;

        internal CameraUpdate(Func<CameraPosition, CameraPosition> apply)
        {
            _apply = apply;
        }

        internal CameraPosition Apply(CameraPosition current) => _apply(current);
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewPosition(Position position) =>
            new CameraUpdate(current => new CameraPosition(position, current.Zoom));

        public static CameraUpdate NewPositionZoom(Position position, double zoom) =>
            new CameraUpdate(current => new CameraPosition(position, zoom));

        /// <summary>Centres the camera on the bounds; with no screen to fit them to, the zoom stays.</summary>
        public static CameraUpdate NewBounds(Bounds bounds, int padding) =>
            new CameraUpdate(current => new CameraPosition(
                new Position((bounds.SouthWest.Latitude + bounds.NorthEast.Latitude) / 2,
                    (bounds.SouthWest.Longitude + bounds.NorthEast.Longitude) / 2),
                current.Zoom));
    }
}
