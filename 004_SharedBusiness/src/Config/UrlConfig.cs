/*
 * Terms and privacy addresses bound from JSON. Both stay null when their keys are missing.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class UrlConfig : IConstant
    {
        [JsonProperty("TermAndPolicyUrl")]
        public string TermAndPolicyUrl { get; set; }
        [JsonProperty("PrivacyUrl")]
        public string PrivacyUrl { get; set; }
    }
}
