/*
 * Wallet recharge settings bound from JSON. LinkRecharge stays null and both flags stay false
 * unless set.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class WalletConfig : IConstant
    {
        [JsonProperty("linkRecharge")]
        public string LinkRecharge { get; set; }

        [JsonProperty("isUsingCommonWebpage")]
        public bool IsUsingCommonWebpage { get; set; }

        [JsonProperty("isUsingQRPayButton")]
        public bool IsUsingQrPayButton { get; set; }

        /// <summary>
        /// Bound to the JSON key "min"; it defaults to 50000 when absent.
        /// </summary>
        [JsonProperty("min")]
        public int MinRecharge { get; set; } = 50000;
    }
}
