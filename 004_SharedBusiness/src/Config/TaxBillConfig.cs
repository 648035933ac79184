/*
 * Holds the tax bill search address, which has a built-in default that JSON can replace.
 */
using Newtonsoft.Json;

namespace Shared.Business.Config
{
    public class TaxBillConfig : IConstant
    {
        [JsonProperty("searchLink")]
        public string SearchLink { get; set; } = "https://www.mifi.vn/tra-cuu/";

    }
}
