/*
 * Route-only subclass for the add2geo endpoint: it sends a keys string, inherits all request
 * handling and expects a list of address matches.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Shared.Connect.ApiCore;

namespace Shared.Connect.BASearch
{
    [Route("api/v1/internal/add2geo")]
    public class Add2GeoController : AbstractSearchServiceAction<Add2GeoRequest, List<SearchAddressModel>>
    {
    }

    public class Add2GeoRequest
    {
        [JsonProperty("keys")]
        public string Keys { get; set; }
    }
}
