/*
 * Reads four emergency-alert switches from JSON. Each is false unless its key is present and true.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class AlertEmergencyConfig : IConstant
    {
        [JsonProperty("emergency")]
        public bool Emergency { get; set; }

        [JsonProperty("warning")]
        public bool Warning { get; set; }

        [JsonProperty("share")]
        public bool Share { get; set; }

        /// <summary>
        /// The JSON key here is "contact", not "isContact".
        /// </summary>
        [JsonProperty("contact")]
        public bool IsContact { get; set; }
    }
}
