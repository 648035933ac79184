using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class BookingPageConfig : IConstant
    {
        /// <summary>Whether the booking map shows the device's position.</summary>
        [JsonProperty("isMyLocationEnabled")]
        public bool IsMyLocationEnabled { get; set; } = true;
    }
}
