/*
 * Declares the nearby-search controller and the JSON shapes of a place reply. The controller adds
 * only a URL helper that delegates to GoogleApis, leaving request handling to its HttpUrlAction
 * base. Geometry and LocationModel are also reused by the place details reply in SearchByAddress,
 * so changing them affects both lookups.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Shared.Business.Config;
using Shared.Connect.ApiCore;
using Shared.Connect.Http.Core;
using Shared.Connect.SerializeByte;

namespace Shared.Business.Components.Search.Google
{
    public class NearBySearchController : HttpUrlAction<NearBySearchRequest, NearBySearchResponse>
    {
        public NearBySearchController()
        {
        }

        public string GetUrlNearBySearch(double lat, double lng, string googleKey)
        {
            return GoogleApis.GetUrlNearBySearch(lat, lng, googleKey);
        }
    }
    public class NearBySearchRequest
    {
    }

    public class NearBySearchResponse
    {
        /// <summary>
        /// Each property carries both a JSON name for Newtonsoft and a PropertyIndex from
        /// Shared.Connect.SerializeByte.
        /// </summary>
        [PropertyIndex(Index = 0)]
        [JsonProperty("results")]
        public List<AddressJson> Results { get; set; }
    }


    public class AddressJson
    {
        [PropertyIndex(Index = 1)]
        [JsonProperty("name")]
        public string Name { get; set; }

        [PropertyIndex(Index = 2)]
        [JsonProperty("vicinity")]
        public string Vicinity { get; set; }

        [PropertyIndex(Index = 3)]
        [JsonProperty("place_id")]
        public string PlaceId { get; set; }

        [PropertyIndex(Index = 4)]
        [JsonProperty("geometry")]
        public Geometry Geometry { get; set; }
    }

    public class Geometry
    {
        [PropertyIndex(Index = 0)]
        [JsonProperty("location")]
        public LocationModel Location { get; set; }

    }

    public class LocationModel
    {
        /// <summary>
        /// Coordinates are single-precision floats, which hold about seven significant digits; for
        /// example, 106.660172 is kept as roughly 106.66017.
        /// </summary>
        [PropertyIndex(Index = 0)]
        [JsonProperty("lat")]
        public float Lat { get; set; }

        [PropertyIndex(Index = 1)]
        [JsonProperty("lng")]
        public float Lng { get; set; }
    }
}
