/*
 * Declares the near-car call as a controller typed by its request and response. The request gives
 * one point as Lat and Lng, and the response lists cars, each with its own point and plate.
 */
using System.Collections.Generic;
using Shared.Connect.ApiCore;

namespace Shared.Connect.Controller.OrderTrip
{
    /// <summary>The free cars near a point (the pickup), where they are now.</summary>
    public class GetNearCarController : BaseController<GetNearCarRequest, GetNearCarResponse>
    {
    }

    public class GetNearCarRequest
    {
        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public class GetNearCarResponse
    {
        public List<NearCarItem> Cars { get; set; }
    }

    public class NearCarItem
    {
        public double Lat { get; set; }
        public double Lng { get; set; }
        /// <summary>
        /// The plate is the only text in an entry, and the only field besides the point that tells
        /// one car from another.
        /// </summary>
        public string VehiclePlate { get; set; }
    }
}
