using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Connect.BASearch;
using Shared.Connect.Model;

namespace Shared.Business.Components.Search.ValneFen
{
    /// <summary>
    /// The ValneFen provider over the BA search service: Get(type) searches a text near the page's
    /// point, GetBySearchStr(type) finds the place a search string names (add2geo). The service
    /// takes the config's search key (KeyGoogle) as its ApiKey. Neither call throws: a failure
    /// comes back with State false.
    /// </summary>
    public class SearchAddressController
    {
        private readonly AutoSearchType _type;

        private SearchAddressController(AutoSearchType type)
        {
            _type = type;
        }

        public static SearchAddressController Get(AutoSearchType type)
        {
            return new SearchAddressController(type);
        }

        public static SearchAddressController GetBySearchStr(AutoSearchType type)
        {
            return new SearchAddressController(type);
        }

        /// <summary>
        /// Searches near CurrentAddress first when IsCurrentLocation is set, else near DefaultAddress
        /// first, each falling back to the other, as the Google provider does. Without a point the
        /// search is not limited by distance.
        /// </summary>
        public async Task<SearchAddressResponse> GetSearchAddress(string searchText, SearchAddressPageParams addressPageParams,
            AutoSearchType type, long requestId = 0)
        {
            Address near = type.IsCurrentLocation ? addressPageParams?.CurrentAddress : addressPageParams?.DefaultAddress;
            if (near == null || near.IsOrigin())
            {
                near = type.IsCurrentLocation ? addressPageParams?.DefaultAddress : addressPageParams?.CurrentAddress;
            }

            var hasPoint = near != null && !near.IsOrigin();
            var response = await new SearchController()
                .OnSubscribeRequestId(requestId)
                .Post(new HttpRequest<SearchViewRequest, HttpHeader>
                {
                    Headers = CreateHeader(),
                    Body = new SearchViewRequest
                    {
                        Keys = searchText,
                        Size = type.Size,
                        Distance = hasPoint ? type.Distance : 0,
                        Lat = hasPoint ? near.Lat : 0,
                        Lng = hasPoint ? near.Lng : 0
                    }
                });
            return SearchAddressResponse.From(response);
        }

        /// <summary>The places the search string names.</summary>
        public async Task<SearchAddressResponse> GetAddressBySearchStr(string searchStr)
        {
            var response = await new Add2GeoController()
                .Post(new HttpRequest<Add2GeoRequest, HttpHeader>
                {
                    Headers = CreateHeader(),
                    Body = new Add2GeoRequest { Keys = searchStr }
                });
            return SearchAddressResponse.From(response);
        }

        private HttpHeader CreateHeader()
        {
            return new HttpHeader { ApiKey = _type?.KeyGoogle ?? "" };
        }
    }

    public class SearchAddressResponse
    {
        /// <summary>True when the service answered without error.</summary>
        public bool State { get; set; }

        public List<SearchAddressModel> Data { get; set; }

        public static SearchAddressResponse From(HttpResponse<List<SearchAddressModel>> response)
        {
            return new SearchAddressResponse
            {
                State = response != null && response.ErrorCode == BAErrorCode.NoError && response.Status,
                Data = response?.Data
            };
        }
    }

    public static class SearchAddressModelExtender
    {
        /// <summary>
        /// A search result for the list. KindName keeps the result's search string, the key that
        /// GetPlaceDetail looks the place up by.
        /// </summary>
        public static BaAddress ToBaAddress(this SearchAddressModel model)
        {
            var point = model.GetFirstCoords();
            return new BaAddress
            {
                Name = model.Name,
                FormattedAddress = model.Address,
                Lat = (float)(point?.Lat ?? 0),
                Lng = (float)(point?.Lng ?? 0),
                KindName = model.Searchstr
            };
        }

        public static Address ToAddress(this SearchAddressModel model)
        {
            var point = model.GetFirstCoords();
            return new Address
            {
                Name = model.Name,
                FormattedAddress = model.Address,
                Lat = (float)(point?.Lat ?? 0),
                Lng = (float)(point?.Lng ?? 0)
            };
        }
    }
}
