/*
 * Fetches Google place details for one place id. The controller builds the URL through GoogleApis,
 * issues a JSON GET and parses the reply into SearchByAddressResponse.
 * GoogleAutoCompleteController.GetLocationByPlaceId reads the result's name, formatted address and
 * Geometry.Location, which reuses the Geometry type from the nearby-search models.
 */
using Newtonsoft.Json;
using Shared.Business.Components.Search;
using Shared.Business.Config;
using Shared.Connect.ApiCore;
using Shared.Connect.Http.Core;
using Shared.Connect.Model;
using Shared.Connect.SerializeByte;
using System.Threading.Tasks;

namespace Shared.Business.Components.Search.Google
{
    public class SearchByAddressController
    {
        public async Task<SearchByAddressResponse> Get(string placeId, string googleKey)
        {
            string url = GoogleApis.GetUrlSearchFromAddress(placeId, googleKey);
            return await new HttpJsonService(new HttpParams
            {
                Url = url
            }).GetAsync<SearchByAddressResponse>(url);
        }
    }

    public class SearchByAddressResponse
    {
        /// <summary>
        /// Result is a single object here, unlike the results list of the nearby-search reply.
        /// </summary>
        [PropertyIndex(Index = 0)]
        [JsonProperty("result")]
        public ResultModel Result { get; set; }
    }

    public class ResultModel
    {
        [PropertyIndex(Index = 1)]
        [JsonProperty("name")]
        public string Name { get; set; }

        [PropertyIndex(Index = 2)]
        [JsonProperty("formatted_address")]
        public string FormattedAddress { get; set; }

        [PropertyIndex(Index = 3)]
        [JsonProperty("geometry")]
        public Geometry Geometry { get; set; }
    }

}
