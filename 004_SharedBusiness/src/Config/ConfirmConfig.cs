using Newtonsoft.Json;

namespace Shared.Business.Config
{
    /// <summary>The confirm screen's switches; each stays off unless the server turns it on.</summary>
    public class ConfirmConfig : IConstant
    {
        /// <summary>Booking checks the wallet's balance with the server first.</summary>
        [JsonProperty("isWallet")]
        public bool IsWallet { get; set; }

        /// <summary>Booking checks the company's working hours with the server first.</summary>
        [JsonProperty("isCheckOffTime")]
        public bool IsCheckOffTime { get; set; }

        /// <summary>Offers the app's fixed price once a destination is chosen.</summary>
        [JsonProperty("isFixPrice")]
        public bool IsFixPrice { get; set; }

        /// <summary>Offers booking for another person.</summary>
        [JsonProperty("isOtherBook")]
        public bool IsOtherBook { get; set; }

        /// <summary>
        /// Metres between the pickup and the device from which booking asks whether the ride is for
        /// another person; 0 never asks.
        /// </summary>
        [JsonProperty("otherDistance")]
        public double OtherDistance { get; set; }
    }
}
