/*
 * JSON models for one address match returned by the search endpoints: its name, address, kind,
 * shape id and coordinate list.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Shared.Connect.BASearch
{
    public class SearchAddressModel
    {
        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("coords")]
        public List<LatLng> Coords { get; set; }

        [JsonProperty("kindname")]
        public string Kindname { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("searchstr")]
        public string Searchstr { get; set; }

        [JsonProperty("shapeid")]
        public int ShapeId { get; set; }


        /// <summary>
        /// Returns null when Coords is missing or empty, otherwise the first entry, so callers must
        /// check for null before reading Lat or Lng.
        /// </summary>
        public LatLng GetFirstCoords()
        {
            if (Coords == null || Coords.Count <= 0)
            {
                return null;
            }

            return Coords.First();
        }
    }

    public class LatLng
    {
        [JsonProperty("lat")]
        public double Lat { get; set; }

        [JsonProperty("lng")]
        public double Lng { get; set; }
    }
}
