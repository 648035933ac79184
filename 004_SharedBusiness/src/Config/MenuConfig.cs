/*
 * Menu toggles bound from JSON. The three fixed-service flags start false. The article, promotion,
 * switchboard and support flags start true, so a missing key leaves them true rather than false.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class MenuConfig : IConstant
    {
        [JsonProperty("isFixedRoute")]
        public bool IsFixedRoute { get; set; }
        [JsonProperty("isFixedTruck")]
        public bool IsFixedTruck { get; set; }
        [JsonProperty("isFixedContract")]
        public bool IsFixedContract { get; set; }
        [JsonProperty("isArticle")]
        public bool IsArticle { get; set; } = true;
        [JsonProperty("isPromotion")]
        public bool IsPromotion { get; set; } = true;
        [JsonProperty("isSwitchBoard")]
        public bool IsSwitchBoard { get; set; } = true;
        [JsonProperty("IsSupportInMenu")]
        public bool IsSupportInMenu { get; set; } = true;
    }
}
