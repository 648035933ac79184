/*
 * Turns a SyncLandmark into a stored region. It copies the region's travel settings and parses the
 * outline text into map Positions once, so later code can use CoordinatePolys without reading
 * Polygone again.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Shared.Connect.Http.BaWay;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Storage.Bo
{
    /// <summary>
    /// A served region: Polygone is its outline as the server sends it, "lat lng" points joined by
    /// ",", and CoordinatePolys the same points read.
    /// </summary>
    public class Landmark
    {
        public int Id { get; set; }
        public int LandmarkId { get; set; }
        public int CompanyKey { get; set; }
        public string Polygone { get; set; }
        public List<Position> CoordinatePolys { get; set; }
        public int AddressSource { get; set; }
        public double AverageSpeed { get; set; }
        public double DistanceMultiplier { get; set; }
        public int AdditionTime { get; set; }
        public int SubType { get; set; }
        public LandmarkOption LandmarkOption { get; set; }

        public Landmark()
        {
        }

        public Landmark(SyncLandmark landmark)
        {
            // Id reuses the server's LandmarkId, so a synced landmark holds the same number in
            // both keys.
            Id = landmark.LandmarkId;
            LandmarkId = landmark.LandmarkId;
            CompanyKey = landmark.CompanyKey;
            Polygone = landmark.Polygone;
            // A null outline gives an empty list. Each comma-separated piece is split on spaces
            // into latitude then longitude, parsed with the invariant culture so a decimal point
            // reads the same in any phone locale; "10.5 106.7,10.6 106.8" gives two Positions. A
            // piece with one number or with text that is not a number throws, and the whole
            // constructor fails.
            CoordinatePolys = (landmark.Polygone ?? "")
                .Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(point => point.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
                .Select(latLng => new Position(double.Parse(latLng[0], CultureInfo.InvariantCulture),
                    double.Parse(latLng[1], CultureInfo.InvariantCulture)))
                .ToList();
            AverageSpeed = landmark.AverageSpeed;
            DistanceMultiplier = landmark.DistanceMultiplier;
            AdditionTime = landmark.AdditionTime;
            SubType = landmark.SubType;
            // The cast is unchecked, so a server number that GeographicType does not name is kept
            // as that number.
            LandmarkOption = new LandmarkOption { GeoType = (GeographicType)landmark.GeoType };
        }
    }
}
