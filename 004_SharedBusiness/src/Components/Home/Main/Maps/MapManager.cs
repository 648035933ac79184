using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Connect.Controller.OrderTrip;
using Shared.Core.MapUtils;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Components.Home.Main.Maps
{
    /// <summary>
    /// Draws the booking on its map (the pickup, the destinations, the pickup points offered and
    /// the route lines) and moves its camera.
    /// </summary>
    public class MapManager
    {
        private Pin _startPin;
        private Pin _endPin;
        private Pin _endPin2;
        private Pin _carPin;
        private readonly List<Pin> _nearCarPins = new List<Pin>();

        public MapManager(MapView mapView)
        {
            MapView = mapView;
        }

        public MapView MapView { get; }

        public void SetMyLocationEnabled(bool isEnabled)
        {
            MapView.MyLocationEnabled = isEnabled;
        }

        /// <summary>Keeps the camera's centre out of the part that a panel covers.</summary>
        public void SetPaddingMap(Thickness padding)
        {
            MapView.Padding = padding;
        }

        /// <summary>Takes every pin and line off the map.</summary>
        public void Clear()
        {
            MapView.Pins.Clear();
            MapView.Polylines.Clear();
            _startPin = null;
            _endPin = null;
            _endPin2 = null;
            _carPin = null;
            _nearCarPins.Clear();
        }

        /// <summary>The trip's car where it is now, labelled with its plate.</summary>
        public void DrawCarMarker(Position position, string plate)
        {
            MapView.Pins.Remove(_carPin);
            _carPin = AddPin(position, plate, null);
        }

        /// <summary>The free cars near the pickup where they are now, each labelled with its plate, in place of those drawn before.</summary>
        public void DrawNearCarMarkers(List<NearCarItem> cars)
        {
            RemoveNearCarMarkers();
            foreach (var car in cars)
                _nearCarPins.Add(AddPin(new Position(car.Lat, car.Lng), car.VehiclePlate, null));
        }

        public void RemoveNearCarMarkers()
        {
            foreach (var pin in _nearCarPins)
                MapView.Pins.Remove(pin);
            _nearCarPins.Clear();
        }

        public void DrawStartMarker(BaAddress address)
        {
            DrawStartMarker(address.Position);
        }

        public void DrawStartMarker(Position position)
        {
            RemoveStartMarker();
            _startPin = AddPin(position, Strings.PickupPoint, Images.IcMarkerStart);
        }

        public void RemoveStartMarker()
        {
            MapView.Pins.Remove(_startPin);
            _startPin = null;
        }

        /// <summary>
        /// The destination's pin, labelled with its name and drawn with the marker picture given; a
        /// booking without a destination has none.
        /// </summary>
        public void DrawEndMarker(BaAddress address, string name, string marker)
        {
            MapView.Pins.Remove(_endPin);
            _endPin = address.IsOrigin() ? null : AddPin(address.Position, name, string.IsNullOrEmpty(marker) ? Images.IcMarkerEnd : marker);
        }

        /// <summary>The second destination's pin; a booking without a second stop has none.</summary>
        public void DrawEndMarker2(BaAddress address, string name)
        {
            MapView.Pins.Remove(_endPin2);
            _endPin2 = address.IsOrigin() ? null : AddPin(address.Position, name, Images.IcMarkerEnd1);
        }

        public void RemoveEndMarker()
        {
            MapView.Pins.Remove(_endPin);
            _endPin = null;
        }

        public void RemoveEndMarker2()
        {
            MapView.Pins.Remove(_endPin2);
            _endPin2 = null;
        }

        /// <summary>A pickup point offered; its pin carries the point, which a pin tap hands back.</summary>
        public void DrawPickupMarker(double lat, double lng, object point)
        {
            AddPin(new Position(lat, lng), null, point);
        }

        public void MoveCenterCamera(BaAddress address)
        {
            MoveCenterCamera(address.Lat, address.Lng);
        }

        public void MoveCenterCamera(double lat, double lng)
        {
            MapView.MoveCamera(CameraUpdateFactory.NewPosition(new Position(lat, lng)));
        }

        public void MoveCameraToMyLocation(double lat, double lng)
        {
            MapView.AnimateCamera(CameraUpdateFactory.NewPosition(new Position(lat, lng)));
        }

        /// <summary>Completes when the camera has stopped on the position.</summary>
        public Task MoveCameraAsync(Position position)
        {
            return MapView.AnimateCamera(CameraUpdateFactory.NewPosition(position));
        }

        /// <summary>The distance between two points, in metres.</summary>
        public double Distance(double lat1, double lng1, double lat2, double lng2)
        {
            return SphericalUtil.ComputeDistanceBetween(lat1, lng1, lat2, lng2);
        }

        public void ClearPolyline()
        {
            MapView.Polylines.Clear();
        }

        /// <summary>A line kept from an earlier draw; none when the leg has no line.</summary>
        public void AddPolyline(Polyline polyline)
        {
            if (polyline != null)
                MapView.Polylines.Add(polyline);
        }

        public Polyline DrawPolyline(BaAddress from, BaAddress to, string encodedPolyline)
        {
            return DrawPolyline(from, to, encodedPolyline, new Polyline { StrokeWidth = 3, StrokeColor = Shared.Core.Resources.Colors.Primary });
        }

        /// <summary>
        /// The route from one address to the next along the server's encoded line (Google's
        /// polyline encoding), drawn with the style given; a straight line when there is none.
        /// </summary>
        public Polyline DrawPolyline(BaAddress from, BaAddress to, string encodedPolyline, Polyline style)
        {
            style.Positions.Add(from.Position);
            foreach (var position in Decode(encodedPolyline))
                style.Positions.Add(position);
            style.Positions.Add(to.Position);
            MapView.Polylines.Add(style);
            return style;
        }

        /// <summary>Fits the camera to the pickup, the destinations and their lines.</summary>
        public void ZoomBoundPolylineV2(BaAddress src, Polyline polyline, BaAddress dst, Polyline polyline2, BaAddress dst2)
        {
            var positions = new List<Position> { src.Position };
            if (dst != null && !dst.IsOrigin())
                positions.Add(dst.Position);
            if (dst2 != null && !dst2.IsOrigin())
                positions.Add(dst2.Position);
            if (polyline != null)
                positions.AddRange(polyline.Positions);
            if (polyline2 != null)
                positions.AddRange(polyline2.Positions);
            ZoomBoundCameraByLatLngs(positions);
        }

        public void ZoomBoundCameraByLatLngs(List<Position> positions)
        {
            var bounds = new Bounds(
                new Position(positions.Min(position => position.Latitude), positions.Min(position => position.Longitude)),
                new Position(positions.Max(position => position.Latitude), positions.Max(position => position.Longitude)));
            MapView.AnimateCamera(CameraUpdateFactory.NewBounds(bounds, 50));
        }

        private Pin AddPin(Position position, string label, object tag)
        {
            var pin = new Pin { Position = position, Label = label, Tag = tag };
            MapView.Pins.Add(pin);
            return pin;
        }

        private static IEnumerable<Position> Decode(string encodedPolyline)
        {
            if (string.IsNullOrEmpty(encodedPolyline))
                yield break;
            int index = 0, lat = 0, lng = 0;
            while (index < encodedPolyline.Length)
            {
                lat += DecodeNext(encodedPolyline, ref index);
                lng += DecodeNext(encodedPolyline, ref index);
                yield return new Position(lat / 1e5, lng / 1e5);
            }
        }

        private static int DecodeNext(string encoded, ref int index)
        {
            int result = 0, shift = 0, b;
            do
            {
                b = encoded[index++] - 63;
                result |= (b & 0x1f) << shift;
                shift += 5;
            } while (b >= 0x20);

            return (result & 1) != 0 ? ~(result >> 1) : result >> 1;
        }
    }
}
