/*
 * Map settings bound from JSON: per-platform zoom levels, both 14 by default, plus an icon size of
 * 32 and a move threshold of 15.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class ZoomMap : IConstant
    {
        [JsonProperty("android")]
        public double Android { get; set; } = 14;
        [JsonProperty("iOS")]
        public double iOS { get; set; } = 14;
        [JsonProperty("IconSize")]
        public int IconSize { get; set; } = 32;
        [JsonProperty("minDistanceToMove")]
        public int MinDistanceToMove { get; set; } = 15;
    }
}
