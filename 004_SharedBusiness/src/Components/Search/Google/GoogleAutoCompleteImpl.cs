/*
 * Implements IAutoComplete over the Google Places service in two steps. GetPlaceAutocomplete picks
 * a point to bias the search, calls the autocomplete endpoint and turns each prediction into a
 * BaAddress that carries a PlaceId but zero coordinates. GetPlaceDetail must then be called for a
 * chosen entry to fill in its coordinates from the place details lookup. GetPlaceAutocomplete logs
 * any failure and returns null instead of throwing.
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

namespace Shared.Business.Components.Search.Google
{
    public class GoogleAutoCompleteImpl : IAutoComplete
    {
        public async Task<AutoCompleteCache> GetPlaceAutocomplete(string searchText, AutoSearchType type,
            SearchAddressPageParams addressPageParams, long requestId = 0)
        {
            try
            {
                Address currentLocation;
                // IsCurrentLocation decides which of the two page addresses is preferred. The
                // other one is used only when the preferred one is null or at the origin, and if
                // both are null the search goes out with 0,0.
                if (type.IsCurrentLocation)
                {
                    currentLocation = addressPageParams.CurrentAddress;
                    if (currentLocation == null || currentLocation.IsOrigin())
                    {
                        currentLocation = addressPageParams.DefaultAddress;
                    }
                }
                else
                {
                    currentLocation = addressPageParams.DefaultAddress;
                    if (currentLocation == null || currentLocation.IsOrigin())
                    {
                        currentLocation = addressPageParams.CurrentAddress;
                    }
                }
                
                var response = await new GoogleAutoCompleteController()
                    .Get(currentLocation?.Lat ?? 0, currentLocation?.Lng ?? 0, type.KeyGoogle, searchText, type);
                // A missing or empty prediction list gives null, the same value an exception
                // gives.
                if (response?.Predictions == null || response.Predictions.Count == 0)
                {
                    return null;
                }
                
                // At most type.Size predictions are kept; for example, 8 predictions with Size 5
                // give 5 entries. SecondaryText falls back to Description when it is null, and
                // RequestId carries the caller's value back unchanged.
                return new AutoCompleteCache
                {
                    DataSet = response.Predictions.Take(type.Size).Select(item => new BaAddress
                    {
                        Name = item.StructuredFormatting.MainText,
                        FormattedAddress = item.StructuredFormatting.SecondaryText ?? item.Description,
                        Lat = 0,
                        Lng = 0,
                        PlaceId = item.PlaceId
                    }).ToObservableCollection(),
                    RequestId = requestId
                };
            }
            catch (Exception e)
            {
                Logger.Debug("GetPlaceAutocomplete BACHK_SearchAddress_Error: ", e.Message);
            }
            return null;
        }

        public int GetRequestMinLength()
        {
            return 3;
        }

        /// <summary>
        /// Without a PlaceId the address is returned untouched. A failed lookup, or one without a
        /// location, gives null.
        /// </summary>
        public async Task<BaAddress> GetPlaceDetail(BaAddress address, AutoSearchType type)
        {
            if (string.IsNullOrEmpty(address.PlaceId))
            {
                return address;
            }
            
            // GetLocationByPlaceId catches its own exceptions, so Dismiss is also reached after a
            // failed lookup.
            await WaitCircle.Show();
            BaAddress newAddress = await new GoogleAutoCompleteController().GetLocationByPlaceId(address.PlaceId, type);
            await WaitCircle.Dismiss();
            
            if (newAddress == null || newAddress.IsOrigin())
            {
                return null;
            }

            address.Lat = newAddress.Lat;
            address.Lng = newAddress.Lng;
            // The autocomplete text is saved in AutoCompleteAddress before FormattedAddress may be
            // overwritten below, and PlaceAddress keeps the details address. With IsFoundAdds set,
            // the name and formatted address from autocomplete stay as they were.
            address.AutoCompleteAddress = address.FormattedAddress;
            address.PlaceAddress = newAddress.FormattedAddress;
            if (!type.IsFoundAdds)
            {
                address.Name = newAddress.Name;
                address.FormattedAddress = newAddress.FormattedAddress;
            }
            return address;
        }
    }
}
