/*
 * Order form options bound from JSON. Every field flag defaults to true, IsMultiOrder to false and
 * Weight to 0.
 */
using Newtonsoft.Json;
using Shared.Business.Storage;

namespace Shared.Business.Config
{
    public class OrderConfig : IConstant
    {
        [JsonProperty("isSenderInputCod")] /*thu hộ*/
        public bool IsSenderInputCod { get; set; } = true;
        [JsonProperty("isName")]
        public bool IsName { get; set; } = true;
        [JsonProperty("isPhone")]
        public bool IsPhone { get; set; } = true;
        [JsonProperty("isBuild")]
        public bool IsBuild { get; set; } = true;
        [JsonProperty("isGoodsPrice")]
        public bool IsGoodsPrice { get; set; } = true;
        /// <summary>
        /// Weight has no initializer, so it reads 0 unless the JSON sets it.
        /// </summary>
        [JsonProperty("weight")]
        public double Weight { get; set; }
        [JsonProperty("isMultiOrder")]
        public bool IsMultiOrder { get; set; }
    }
}
