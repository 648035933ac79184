/*
 * Declares the nearby-address call as a controller typed by its request and response. The request
 * sends a point as floats, the same type that Address uses for its Lat and Lng.
 */
using System.Collections.Generic;
using Shared.Connect.ApiCore;
using Shared.Connect.Model;

namespace Shared.Connect.Http
{
    /// <summary>The pickup points near a point, the nearest first.</summary>
    public class GetAddressNearbyController : BaseController<GetAddressNearbyRequest, GetAddressNearbyResponse>
    {
    }

    public class GetAddressNearbyRequest
    {
        public float Lat { get; set; }
        public float Lng { get; set; }
    }

    public class GetAddressNearbyResponse
    {
        /// <summary>
        /// An entry can lack a point or a text, and AddressWithId.IsAvailable reports whether it
        /// has both.
        /// </summary>
        public List<AddressWithId> Models { get; set; }
    }
}
