using Newtonsoft.Json;
using Shared.Connect.Constant;

namespace Shared.Connect.ApiCore
{
    public class HttpHeaderRequest
    {
        /// <summary>
        /// CustomerId or DriverId
        /// </summary>
        [JsonProperty("Id")] 
        public string Id { get; set; }

        /// <summary>
        /// CompanyId
        /// </summary>
        [JsonProperty("CId")] 
        public int CompanyId { get; set; }

        /// <summary>
        /// DB Business Version
        /// </summary>
        [JsonProperty("BVersion")] 
        public int BusinessVersion { get; set; }

        /// <summary>
        /// App version
        /// </summary>
        [JsonProperty("AVersion")] 
        public int AppVersion { get; set; }

        /// <summary>
        /// Defaults to "vi" unless set.
        /// </summary>
        [JsonProperty("Language")]
        public string Language { get; set; } = "vi";

        /// <summary>
        /// Filled from the running device by default.
        /// </summary>
        [JsonProperty("Os")]
        public OsType Os { get; set; } = OsTypeUtils.DeviceOsType;
    }
}
