/*
 * Reply fields shared by every API response; DoRequest branches on ErrorCode, and UpdateApiVersion
 * raises NetStore's API version from Version.
 */
using Newtonsoft.Json;

namespace Shared.Connect.ApiCore
{
    public class HttpResponseNoData
    {

        [JsonProperty("ErrorCode")]
        public ErrorCode ErrorCode { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }
        [JsonProperty("RequestId")]
        public long RequestId { get; set; }
        [JsonProperty("Version")]
        public long Version { get; set; }
    }
}
