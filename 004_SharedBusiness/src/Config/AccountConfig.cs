/*
 * Holds account-form switches read from JSON under the Newtonsoft key names. When a key is
 * missing, the property keeps its initializer value. Most switches therefore start false, and
 * IsName, IsReference and IsMrs start true.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class AccountConfig : IConstant
    {
        [JsonProperty("isSignup")]
        public bool IsSignup { get; set; } = false;

        [JsonProperty("isRequiredName")]
        public bool IsRequiredName { get; set; } = false;

        [JsonProperty("isName")]
        public bool IsName { get; set; } = true;

        [JsonProperty("isEmail")]
        public bool IsEmail { get; set; } = false;

        [JsonProperty("isRequiredEmail")]
        public bool IsRequiredEmail { get; set; } = false;

        [JsonProperty("isAddress")]
        public bool IsAddress { get; set; } = false;

        [JsonProperty("isRequiredAddress")]
        public bool IsRequiredAddress { get; set; } = false;

        [JsonProperty("isReference")]
        public bool IsReference { get; set; } = true;

        [JsonProperty("isGender")]
        public bool IsGender { get; set; } = false;

        [JsonProperty("isDob")]
        public bool IsDob { get; set; } = false;

        [JsonProperty("isRequiredDob")]
        public bool IsRequiredDob { get; set; } = false;

        [JsonProperty("isOverView")]
        public bool IsOverView { get; set; } = false;

        [JsonProperty("isMrs")]
        public bool IsMrs { get; set; } = true;

        /// <summary>
        /// The default is 300 when the key is missing. No range check is made here, so zero or
        /// negative values from JSON pass through unchanged.
        /// </summary>
        [JsonProperty("waitSmsTime")]
        public int WaitSmsTime { get; set; } = 300;
    }
}
