/*
 * Binds the JSON key "type" to the address display mode.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class AddressConfig : IConstant
    {
        [JsonProperty("type")]
        public AddressDisplayType AddressDisplayType { get; set; }
    }
}
