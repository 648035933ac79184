/*
 * Envelope serialized as a JSON object with a Header and a Data property.
 */
using Newtonsoft.Json;

namespace Shared.Connect.ApiCore
{
    public class HttpRequest<T>
    {
        [JsonProperty("Header")]
        public HttpHeaderRequest Header { get; set; }

        [JsonProperty("Data")]
        public T Data { get; set; }
    }
}
