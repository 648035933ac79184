/*
 * History options bound from JSON. Both flags default to true when their keys are absent.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class HistoryConfig : IConstant
    {
        [JsonProperty("isContract")]
        public bool IsContract { get; set; } = true;
        [JsonProperty("isPriceEqZero")]
        public bool IsPrice { get; set; } = true;
    }
}
