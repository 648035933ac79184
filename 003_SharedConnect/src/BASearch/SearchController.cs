/*
 * Route-only subclass for the search endpoint that inherits all request handling and returns a
 * list of SearchAddressModel. SearchViewRequest carries the query text, result size, distance, a
 * lat/lng point and a ShapeIdType filter.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Shared.Connect.ApiCore;

namespace Shared.Connect.BASearch
{
    [Route("api/v1/internal/search")]
    public class SearchController : AbstractSearchServiceAction<SearchViewRequest, List<SearchAddressModel>>
    {


    }

    /// <summary>
    /// When sent by GET, each property becomes a query parameter under its JsonProperty name, for
    /// example size=10, and the ShapeId enum goes out by member name rather than by number.
    /// </summary>
    public class SearchViewRequest
    {
        /// <summary>
        /// Tên đường, tỉnh, quận, huyện, phường, xã, ..
        /// </summary>
        [JsonProperty("keys")]
        public string Keys { get; set; }

        [JsonProperty("size")]
        public int Size { get; set; }

        [JsonProperty("distance")]
        public double Distance { get; set; }

        [JsonProperty("lng")]
        public double Lng { get; set; }

        [JsonProperty("lat")]
        public double Lat { get; set; }


        [JsonProperty("shapeid")]
        public ShapeIdType ShapeId { get; set; }
    }
}
