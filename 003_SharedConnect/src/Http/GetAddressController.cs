using Shared.Connect.Http.Core;
using Shared.Connect.SerializeByte;

namespace Shared.Connect.Http
{
    /// <summary>Reverse geocoding: the place at a point (legacy channel).</summary>
    public class GetAddressController : HttpAction<BaGeocodingRequest, BaGeocodingResponse>
    {
    }

    public class BaGeocodingRequest
    {
        [PropertyIndex(Index = 0)]
        public float Lat { get; set; }

        [PropertyIndex(Index = 1)]
        public float Lng { get; set; }
    }

    /// <summary>
    /// The place found at the point; both texts are empty when there is none near it.
    /// </summary>
    public class BaGeocodingResponse
    {
        /// <summary>The place's own name, e.g. "Nhà hát Lớn Hà Nội".</summary>
        [PropertyIndex(Index = 0)]
        public string Name { get; set; }

        /// <summary>Its address, parts from the street to the province joined by ", ".</summary>
        [PropertyIndex(Index = 1)]
        public string FormattedAddress { get; set; }
    }
}
