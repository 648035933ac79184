/*
 * Server method names for history, registration and login, overridable from JSON. Each has a fixed
 * default used when its key is missing.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class HttpMethodConfig : IConstant
    {
        [JsonProperty("OnlineHistory")]
        public string OnlineHistory { get; set; } = "OnlineHistoryV3";
        [JsonProperty("Register")]
        public string Register { get; set; } = "RegisterV5";
        [JsonProperty("CustLogin")]
        public string CustLogin { get; set; } = "CustLoginV3";
    }
}
