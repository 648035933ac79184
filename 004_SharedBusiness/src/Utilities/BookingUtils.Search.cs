using System;
using System.Threading.Tasks;
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Components.Search;
using Shared.Business.Models;
using Shared.Connect.Controller.OrderTrip;

namespace Shared.Business
{
    public static partial class BookingUtils
    {
        /// <summary>Opens the search for the pickup; the address found becomes the active booking's pickup before handle runs.</summary>
        public static void SearchFromAddress(Action<BaAddress> handle, FavoriteSearch favoriteSearch)
        {
            PageMap.ShowSearchAddressPage(new SearchAddressPageParams
            {
                CurrentAddress = ActiveBooked.SrcAddress,
                DefaultAddress = ActiveBooked.SrcAddress,
                Source = SourceSearch.From,
                FavoriteSearch = favoriteSearch,
                Back = PageMap.Back,
                HandleAddress = (address, searchText) =>
                {
                    ActiveBooked.SrcAddress = address;
                    handle?.Invoke(address);
                }
            });
        }

        /// <summary>Opens the search for the destination; the address found becomes the active booking's destination before handle runs.</summary>
        public static void SearchToAddress(Action<BaAddress> handle, FavoriteSearch favoriteSearch)
        {
            PageMap.ShowSearchAddressPage(new SearchAddressPageParams
            {
                CurrentAddress = ActiveBooked.DstAddress,
                DefaultAddress = ActiveBooked.SrcAddress,
                Source = SourceSearch.To,
                FavoriteSearch = favoriteSearch,
                Back = PageMap.Back,
                HandleAddress = (address, searchText) =>
                {
                    ActiveBooked.DstAddress = address;
                    handle?.Invoke(address);
                }
            });
        }

        /// <summary>Null when the call failed; the wait dialog shows when the param asks for it.</summary>
        public static async Task<CheckPriceAndSaleOffCodeResponseV5> GetPriceAndSaleOffCodeV5(CheckPriceAndSaleOffCodeRequestV5 request, PriceAndSaleOffCodeParam param)
        {
            return await GetPriceAndSaleOffCodeV5(request, param.IsWaitingDialog);
        }
    }
}
