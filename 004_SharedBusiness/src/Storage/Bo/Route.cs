/*
 * Builds a stored route from a SyncRoute and the vehicle types the caller has already converted
 * for it. The server's numeric codes become enums, and missing options are replaced by an empty
 * RouteOption.
 */
using System.Collections.Generic;
using Shared.Connect.Http.BaWay;

namespace Shared.Business.Storage.Bo
{
    /// <summary>A service offered in a region (taxi, airport ...), with the vehicle types it offers.</summary>
    public class Route
    {
        public int RouteId { get; set; }
        public int LandmarkId { get; set; }
        public string RouteCode { get; set; }
        public string RouteNameVi { get; set; }
        public string RouteNameEn { get; set; }
        public RouteType RouteType { get; set; }
        public int RouteOrder { get; set; }
        public bool IsActive { get; set; }

        /// <summary>Never null: a route the server sends without options gets empty ones.</summary>
        public RouteOption RouteOption { get; set; } = new RouteOption();

        /// <summary>
        /// Starts empty, so a route made with the parameterless constructor can be read without a
        /// null check.
        /// </summary>
        public List<VehicleType> VehicleTypes { get; set; } = new List<VehicleType>();

        public Route()
        {
        }

        public Route(SyncRoute route, List<VehicleType> vehicleTypes)
        {
            RouteId = route.RouteId;
            LandmarkId = route.LandmarkId;
            RouteCode = route.RouteCode;
            RouteNameVi = route.RouteNameVi;
            RouteNameEn = route.RouteNameEn;
            // The cast is unchecked, so numbers that RouteType does not name pass through
            // unchanged.
            RouteType = (RouteType)route.RouteType;
            RouteOrder = route.RouteOrder;
            IsActive = route.IsActive;
            RouteOption = route.RouteOption == null ? new RouteOption() : new RouteOption(route.RouteOption);
            // The caller's list reference is stored as given, not copied; passing null here
            // replaces the empty default.
            VehicleTypes = vehicleTypes;
        }
    }
}
