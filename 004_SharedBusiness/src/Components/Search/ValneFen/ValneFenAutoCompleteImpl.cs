/*
 * Implements IAutoComplete over the app's own address service. GetPlaceAutocomplete asks
 * SearchAddressController for matches and converts each returned item with ToBaAddress, with no
 * cap on the count. The public GetPlaceDetail then resolves a chosen entry by using its KindName
 * as a search string and taking the first match's coordinates and address. Either lookup counts as
 * successful only when State is true and the Data list is non-empty.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Shared.Business.Components.Search;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Connect.Model;
using Shared.Core.Dialog;
using Shared.Core.Log;
using Syncfusion.DataSource.Extensions;

namespace Shared.Business.Components.Search.ValneFen
{
    public class ValneFenAutoCompleteImpl : IAutoComplete
    {
        public async Task<AutoCompleteCache> GetPlaceAutocomplete(string searchText, AutoSearchType type,
            SearchAddressPageParams addressPageParams, long requestId = 0)
        {
            var response = await SearchAddressController.Get(type)
                .GetSearchAddress(searchText, addressPageParams, type, requestId);
            if (response != null && response.State && response.Data != null && response.Data.Count > 0)
            {
                return new AutoCompleteCache
                {
                    DataSet = response.Data.Select(item => item.ToBaAddress()).ToObservableCollection(),
                    RequestId = requestId
                };
            }

            return null;
        }

        private async Task<Address> GetPlaceDetail(string key, AutoSearchType type)
        {
            try
            {
                // Only the first returned address is used; any exception is logged here and
                // becomes null.
                var response = await SearchAddressController.GetBySearchStr(type).GetAddressBySearchStr(key);

                if (response != null && response.State && response.Data != null && response.Data.Count > 0)
                {
                    return response.Data[0].ToAddress();
                }
            }
            catch (Exception e)
            {
                Logger.Debug("BACHK_SearchAddress_Error: ", e);
            }

            return null;
        }

        public int GetRequestMinLength()
        {
            return 3;
        }

        /// <summary>
        /// KindName acts as the lookup key; an address without it is returned as is, with
        /// coordinates unchanged. A failed lookup keeps the result's own point, or gives null
        /// when it has none.
        /// </summary>
        public async Task<BaAddress> GetPlaceDetail(BaAddress address, AutoSearchType type)
        {
            if (string.IsNullOrEmpty(address.KindName))
            {
                return address;
            }

            // The private overload catches its own exceptions, so Dismiss also runs after a failed
            // lookup.
            await WaitCircle.Show();
            Address newAddress = await GetPlaceDetail(address.KindName, type);
            await WaitCircle.Dismiss();

            if (newAddress == null || newAddress.IsOrigin())
            {
                return address.IsOrigin() ? null : address;
            }

            address.Lat = newAddress.Lat;
            address.Lng = newAddress.Lng;
            // The suggestion text is kept in AutoCompleteAddress before FormattedAddress may be
            // replaced. With IsFoundAdds set, the displayed name and address stay as suggested.
            address.AutoCompleteAddress = address.FormattedAddress;
            address.PlaceAddress = newAddress.FormattedAddress;
            if (!type.IsFoundAdds)
            {
                address.FormattedAddress = newAddress.FormattedAddress;
                // The GET_BY_SEARCHSTR config flag decides the name: when true the KindName search
                // string is kept, otherwise the looked-up address name is used.
                address.Name = ConfigParam.GetBoolean("GET_BY_SEARCHSTR") ? address.KindName : newAddress.Name;
            }

            return address;
        }
    }
}
