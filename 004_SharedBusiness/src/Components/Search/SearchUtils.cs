/*
 * Helpers for saved addresses: a lookup from each favorite AddressHistoryType to its display
 * model, and a conversion from a stored AddressHistory record to the BaAddress that search
 * callbacks use.
 */
using System.Collections.Generic;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Business.Storage.Bo;
using Shared.Data.RealmEntity;

namespace Shared.Business.Components.Search
{
    public static class SearchUtils
    {
        /// <summary>
        /// The expression body builds a new dictionary on every access, so callers can change the
        /// returned models without affecting later reads. It covers only Home, Work and School;
        /// other types such as History or Search are absent, and indexing with them throws.
        /// </summary>
        public static Dictionary<AddressHistoryType, FavoriteAddressModel> AddressTypeNameDic => new Dictionary<AddressHistoryType, FavoriteAddressModel>()
        {
            {
                AddressHistoryType.Home, new FavoriteAddressModel
                {
                     AddressTypeName = Strings.SearchAddressHome,
                     FavoriteSearch = FavoriteSearch.Home,
                     AddressHistoryType = AddressHistoryType.Home,
                     Icon = "\uF015"
                }
            },
            {
                AddressHistoryType.Work, new FavoriteAddressModel
                {
                    AddressTypeName = Strings.SearchAddressWorking,
                    FavoriteSearch = FavoriteSearch.Work,
                    AddressHistoryType = AddressHistoryType.Work,
                    Icon = "\uF1AD"
                }
            },
            {
                AddressHistoryType.School, new FavoriteAddressModel
                {
                    AddressTypeName = Strings.SearchAddressSchool,
                    FavoriteSearch = FavoriteSearch.School,
                    AddressHistoryType = AddressHistoryType.School,
                    Icon = "\uF549"
                }
            }
        };

        /// <summary>
        /// Returns null for a null record. Otherwise it copies the custom name, latitude,
        /// longitude, name and formatted address into a new BaAddress; no other fields, such as Id
        /// or ServerId, are carried over.
        /// </summary>
        public static BaAddress ConvertAddress(this AddressHistory history)
        {
            if (history == null)
                return null;
            return new BaAddress
            {
                CustomName = history.CustomName,
                Lat = history.AddressLatitude,
                Lng = history.AddressLongitude,
                Name = history.AddressName,
                FormattedAddress = history.FormatAddress
            };
        }
    }
}
