/*
 * Landmark extended with its routes and company, built by copying from an existing landmark.
 */
using Shared.Business.Storage.Bo;
using System.Collections.Generic;

namespace Shared.Business.Models
{
    public class RegionArea : Landmark
    {
        public List<Route> Routes { get; set; }
        public Company Company { get; set; }



        /// <summary>
        /// Copies the listed landmark fields one by one. LandmarkOption is rebuilt with only
        /// GeoType, which falls back to GeographicType.Normal when the source option is null.
        /// Routes and Company start null.
        /// </summary>
        public RegionArea(Landmark landmark) : base()
        {
            Id = landmark.Id;
            LandmarkId = landmark.LandmarkId;
            Polygone = landmark.Polygone;
            CoordinatePolys = landmark.CoordinatePolys;
            AddressSource = landmark.AddressSource;
            AverageSpeed = landmark.AverageSpeed;
            DistanceMultiplier = landmark.DistanceMultiplier;
            AdditionTime = landmark.AdditionTime;
            SubType = landmark.SubType;
            LandmarkOption = new LandmarkOption
            {
                GeoType = landmark.LandmarkOption?.GeoType ?? GeographicType.Normal
            };
        }
    }
}
