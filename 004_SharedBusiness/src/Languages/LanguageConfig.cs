/*
 * Language switches read from JSON under the isEn and isZh keys; IsEn defaults to true and IsZh to
 * false when a key is absent.
 */
using Shared.Business.Config;
using Newtonsoft.Json;

namespace Shared.Business.Languages
{
    public class LanguageConfig : IConstant
    {
        [JsonProperty("isEn")]
        public bool IsEn { get; set; } = true;

        [JsonProperty("isZh")]
        public bool IsZh { get; set; }
    }
}
