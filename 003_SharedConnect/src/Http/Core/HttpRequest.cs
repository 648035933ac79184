/*
 * Envelope sent to the server: only Param is written as JSON, while Data is ignored.
 */
using Newtonsoft.Json;

namespace Shared.Connect.Http.Core
{
    public class HttpRequest
    {
        [JsonProperty("Param")]
        public string Param { get; set; }

        [JsonIgnore]
        public object Data { get; set; }
    }
}
