/*
 * Builds request URLs for three Google Maps Places web endpoints: autocomplete, nearby search and
 * place details. It also wraps the autocomplete and details lookups in a small controller.
 * GetUrlAutoComplete feeds GoogleAutoCompleteController.Get, which issues a JSON GET and returns
 * the parsed predictions. GetUrlSearchFromAddress feeds SearchByAddressController, and
 * GetLocationByPlaceId turns that reply into a BaAddress with name, formatted address and
 * coordinates. The base host is read once, before the class is first used, from the
 * GOOGLE_MAPS_API_URL environment variable, with the public Google host as the fallback, and every
 * endpoint path is appended to that base.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Shared.Business.Components.Search;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.Log;
using Shared.Core.Utilities;
using Shared.Connect.ApiCore;

namespace Shared.Business.Components.Search.Google
{
    public static class GoogleApis
    {
        private static readonly string Google = Environment.GetEnvironmentVariable("GOOGLE_MAPS_API_URL") ?? "https://maps.googleapis.com";
        private static readonly string NearSearch = Google + "/maps/api/place/nearbysearch/json";
        private static readonly string AutoComplete = Google + "/maps/api/place/autocomplete/json";
        private static readonly string AddressSearch = Google + "/maps/api/place/details/json";

        public static string GetUrlAutoComplete(double lat, double lng, string googleKey, string searchText, int radiusSearch)
        {
            // With InvariantCulture the decimal separator is already a dot, so Replace leaves
            // these strings as they are. For example, 10.762 and 106.66 become the location value
            // 10.762,106.66, where the comma only separates the pair.
            string latSend = lat.ToString(CultureInfo.InvariantCulture).Replace(',', '.');
            string lngSend = lng.ToString(CultureInfo.InvariantCulture).Replace(',', '.');

            var urlBuilder = new System.Text.StringBuilder();
            urlBuilder.Append(AutoComplete);
            urlBuilder.Append("?key=" + googleKey);
            urlBuilder.Append("&input=" + searchText);
            urlBuilder.Append("&language=vi");
            urlBuilder.Append("&components=country:vn");
            urlBuilder.Append($"&radius={radiusSearch}");
            // Callers pass 0,0 when they have no position. The location bias is appended only when
            // Utils.IsOrigin does not match the point, while the radius is sent either way.
            if (!Utils.IsOrigin(lat, lng))
            {
                urlBuilder.Append("&location=" + latSend + "," + lngSend);
            }
            
            return urlBuilder.ToString();
        }
        
        public static string GetUrlNearBySearch(double lat, double lng, string googleKey)
        {
            // Here ToString uses the current culture, so a comma decimal separator such as 10,5 is
            // turned into a dot before the value joins the comma-separated location pair.
            string latSend = lat.ToString().Replace(',', '.');
            string lngSend = lng.ToString().Replace(',', '.');

            var urlBuilder = new System.Text.StringBuilder();
            urlBuilder.Append(NearSearch);
            urlBuilder.Append("?location=" + latSend + "," + lngSend);
            urlBuilder.Append("&key=" + googleKey);
            // Results are ranked by distance from the location and limited to the address type.
            urlBuilder.Append("&rankby=distance");
            urlBuilder.Append("&types=address");
            return urlBuilder.ToString();
        }
        
        public static string GetUrlSearchFromAddress(string placeId, string googleKey)
        {
            var urlBuilder = new System.Text.StringBuilder();
            urlBuilder.Append(AddressSearch);
            urlBuilder.Append("?key=" + googleKey);
            urlBuilder.Append("&placeid=" + placeId);
            urlBuilder.Append("&language=vi");
            return urlBuilder.ToString();
        }
    }

    public class GoogleAutoCompleteController
    {
        public async Task<GoogleSearchResponse> Get(double lat, double lng, string googleKey, string searchText, AutoSearchType type)
        {
            string url = GoogleApis.GetUrlAutoComplete(lat, lng, googleKey, searchText, type.Distance);
            return await new HttpJsonService(new HttpParams
            {
                Url = url
            }).GetAsync<GoogleSearchResponse>(url);
        }

        /// <summary>
        /// A null response gives an empty BaAddress rather than null. Any exception, including one
        /// from a missing result or geometry in the reply, is logged and gives null.
        /// </summary>
        public async Task<BaAddress> GetLocationByPlaceId(string placeId, AutoSearchType type)
        {
            try
            {
                var autoAddress = new BaAddress();
                var response = await new SearchByAddressController().Get(placeId, type.KeyGoogle);

                if (response != null)
                {
                    var result = response.Result;
                    return new BaAddress
                    {
                        Name = result.Name,
                        FormattedAddress = result.FormattedAddress,
                        Lat = result.Geometry.Location.Lat,
                        Lng = result.Geometry.Location.Lng
                    };
                }
                return autoAddress;
            }
            catch (Exception e)
            {
                Logger.Debug("BACHK_SearchAddress_Error: ", e.Message);
            }
            return null;
        }
    }
}
