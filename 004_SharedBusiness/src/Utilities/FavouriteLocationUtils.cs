using Shared.Connect.Controller.BaseRequest;
using Shared.Data.RealmEntity;

namespace Shared.Business
{
    /// <summary>
    /// Maps the app's address kinds to the server's favourite kinds and back. Namespace
    /// Shared.Business because its caller does not import Shared.Business.Utilities.
    /// </summary>
    public static class FavouriteLocationUtils
    {
        /// <summary>Office is the old name of Work; the kinds of searched places are Recent; any other kind is a named favourite.</summary>
        public static FavoriteAddressType ConvertToAddressTypeV2(AddressHistoryType type)
        {
            switch (type)
            {
                case AddressHistoryType.Home:
                    return FavoriteAddressType.Home;
                case AddressHistoryType.Work:
                case AddressHistoryType.Office:
                    return FavoriteAddressType.Work;
                case AddressHistoryType.School:
                    return FavoriteAddressType.School;
                case AddressHistoryType.Search:
                case AddressHistoryType.History:
                case AddressHistoryType.Recent:
                case AddressHistoryType.RecentSearch:
                case AddressHistoryType.AutoRecent:
                    return FavoriteAddressType.Recent;
                default:
                    return FavoriteAddressType.Favorite;
            }
        }

        /// <summary>The server's Recent places are the searched places (Search), the kind the search page lists.</summary>
        public static AddressHistoryType ConvertToAddressHistoryType(FavoriteAddressType type)
        {
            switch (type)
            {
                case FavoriteAddressType.Home:
                    return AddressHistoryType.Home;
                case FavoriteAddressType.Work:
                    return AddressHistoryType.Work;
                case FavoriteAddressType.School:
                    return AddressHistoryType.School;
                case FavoriteAddressType.Recent:
                    return AddressHistoryType.Search;
                default:
                    return AddressHistoryType.Favorite;
            }
        }
    }
}
