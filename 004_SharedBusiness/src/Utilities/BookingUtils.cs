using System;
using System.Linq;
using System.Threading.Tasks;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Register;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Constant;
using Shared.Business.Storage.Dao;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Card;
using Shared.Connect.Controller.OrderTrip;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Data.RealmEntity;
using Xamarin.Forms;

namespace Shared.Business
{
    /// <summary>
    /// The active booking's server checks and the steps around them. Namespace Shared.Business,
    /// like PageMap, because several callers use it without importing Shared.Business.Utilities.
    /// </summary>
    public static partial class BookingUtils
    {
        private static ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

        /// <summary>
        /// The active booking as a price check: a missing destination goes as 0,0. A promotion the
        /// user removed is sent as UnUse, whatever the type asked for.
        /// </summary>
        public static CheckPriceAndSaleOffCodeRequestV5 GetCheckPriceAndSaleOffCodeRequestV5(PromotionActionType type, string code)
        {
            var request = new CheckPriceAndSaleOffCodeRequestV5();
            FillRequest(request, type, code);
            return request;
        }

        public static async Task<CheckPriceAndSaleOffCodeResponseV5> GetPriceAndSaleOffCodeV5(PromotionActionType type, string code)
        {
            return await GetPriceAndSaleOffCodeV5(GetCheckPriceAndSaleOffCodeRequestV5(type, code), false);
        }

        /// <summary>Null when the call failed.</summary>
        private static async Task<CheckPriceAndSaleOffCodeResponseV5> GetPriceAndSaleOffCodeV5(CheckPriceAndSaleOffCodeRequestV5 request, bool isWaiting)
        {
            var response = await new CheckPriceAndSaleOffCodeV5Controller()
                .IsWaiting(isWaiting)
                .Post(request);
            return response.IsError() ? null : response.Data;
        }

        /// <summary>Takes the fares, the distance and the promotion the server gave into the active booking.</summary>
        public static void UpdateActiveBooked(CheckPriceAndSaleOffCodeResponseV5 response)
        {
            ActiveBooked.ChildPrices = response.ChildPrices;
            ActiveBooked.DistanceAb = response.Distance;
            ActiveBooked.PromotionStore = new PromotionStore(response);
            // The removal has now been told to the server.
            ActiveBooked.IsPromotionCanceled = false;
            ActiveBooked.CompanyIdsPromotion = string.IsNullOrWhiteSpace(response.PromoteCompanyIds)
                ? null
                : response.PromoteCompanyIds.Split(',').Select(id => int.Parse(id.Trim())).ToList();
            var price = response.ChildPrices?.Find(item => item.CarType == ActiveBooked.VehicleType?.VehicleId);
            ActiveBooked.PriceMin = price?.Price ?? 0;
            ActiveBooked.PriceMax = price?.MaxPrice ?? 0;
        }

        public static async Task<HttpResponse<CheckBeforeBookOrderResponse>> CheckBeforeBookOrder(PromotionActionType type, string code, bool isWallet)
        {
            var request = new CheckBeforeBookOrderRequest { IsWallet = isWallet };
            FillRequest(request, type, code);
            return await new CheckBeforeBookOrderController()
                .IsWaiting(true)
                .Post(request);
        }

        /// <summary>False, with the not-supported notice, when the pickup lies in no region the app serves.</summary>
        public static bool IsSupportArea()
        {
            if (ActiveBooked.ActiveRegion != null) return true;
            UnitDialog.Get().SetTitle(Strings.TitleNotSupport).SetMessage(Strings.ContentNotSupport).ShowAsync();
            return false;
        }

        /// <summary>False, with the prompt to register, when nobody is signed in.</summary>
        public static bool IsValidAccount()
        {
            if (SessionStore.User.IsPhone()) return true;
            RequireRegister();
            return false;
        }

        /// <summary>Asks the user to register and, when they accept, shows the sign-in.</summary>
        public static void RequireRegister()
        {
            UnitDialog.Get()
                .SetMessage(Strings.BookCreateUserAlert)
                .SetAcceptLabel(Strings.BtnRegister)
                .SetAcceptAction(popup => PageMap.Replace(RegisterUtils.GetSignInPage(new SignInParam())))
                .ShowAsync();
        }

        /// <summary>Keeps the booked pickup and destinations in the address history.</summary>
        public static void AddAddressToHistory()
        {
            AddressHistoryDao.InsertAddress(ActiveBooked.SrcAddress, AddressHistoryType.History);
            if (ActiveBooked.IsValidDstAddress())
                AddressHistoryDao.InsertAddress(ActiveBooked.DstAddress, AddressHistoryType.History);
            if (ActiveBooked.IsValidDstAddress2())
                AddressHistoryDao.InsertAddress(ActiveBooked.DstAddress2, AddressHistoryType.History);
        }

        /// <summary>Vehicle id 0 stands for every vehicle type of the route, none chosen yet.</summary>
        public static bool IsAll(VehicleType vehicleType)
        {
            return vehicleType.VehicleId == 0;
        }

        /// <summary>A driver's rating with one decimal, e.g. 4.5.</summary>
        public static string FormatRating(float rating)
        {
            return rating.ToString("0.0");
        }

        /// <summary>The user's member card and its state; null when the call failed.</summary>
        public static async Task<CustGetCardDetailV4Response> GetMemberCard(bool isWaiting)
        {
            var user = SessionStore.User;
            var response = await new CustGetCardDetailV4Controller()
                .IsWaiting(isWaiting)
                .Post(new CustGetCardDetailV4Request
                {
                    UserName = user.Phone,
                    Mobile = user.Phone,
                    Password = user.Password
                });
            return response.IsError() ? null : response.Data;
        }

        /// <summary>
        /// The dashboard lies under the booking page, so going back to it pops the booking page;
        /// the destinations are cleared for the next booking.
        /// </summary>
        public static void OnBackButtonPressedToDashboard(ActiveBookedStore value)
        {
            value.ResetAddress();
            PageMap.Back();
        }

        /// <summary>
        /// Takes the order's pickup and destination into the booking, goes back to the booking
        /// page at the root (under the history and the menu that opened it) and asks it, through
        /// the "BookAgainByHistory" message, to book the order again.
        /// </summary>
        public static async void BookAgainFromHistoryOfNewTrip(ScheduleOrder order)
        {
            ActiveBooked.SrcAddress = order.SrcAddress;
            ActiveBooked.DstAddress = order.DstAddress;
            ActiveBooked.UpdateRouteBySourceAdd(order.SrcAddress.Lat, order.SrcAddress.Lng);
            while (PageMap.Navigation.NavigationStack.Count > 1)
                await PageMap.GoBack();
            MessagingCenter.Send(order, "BookAgainByHistory");
        }

        /// <summary>
        /// After a trip that found no car, the page still holds that trip with its notice; it is
        /// shown once, with the company's phone to call and the retry of the trip.
        /// </summary>
        public static async void ShowNoCarPopupCallPhone(BookingPageViewModel bookingPageViewModel)
        {
            var process = bookingPageViewModel.NoCarTcpProcess;
            if (string.IsNullOrWhiteSpace(process?.NoCarMessage)) return;
            bookingPageViewModel.NoCarTcpProcess = null;
            await PageMap.NavigationNextPage.ShowNoCarPopup(process, process.NoCarMessage);
        }

        private static void FillRequest(CheckPriceAndSaleOffCodeRequestV5 request, PromotionActionType type, string code)
        {
            request.PhoneNumber = SessionStore.User.Phone;
            request.CompanyId = ActiveBooked.Company?.CompanyKey ?? 0;
            request.RouteId = ActiveBooked.Route?.RouteId ?? 0;
            request.CarType = ActiveBooked.VehicleType?.VehicleId ?? 0;
            request.SaleCode = code;
            request.PromotionActionType = ActiveBooked.IsPromotionCanceled ? PromotionActionType.UnUse : type;
            request.CoordinateLat = ActiveBooked.SrcAddress.Lat;
            request.CoordinateLong = ActiveBooked.SrcAddress.Lng;
            if (ActiveBooked.IsValidDstAddress())
            {
                request.ToCoordinateLat = ActiveBooked.DstAddress.Lat;
                request.ToCoordinateLong = ActiveBooked.DstAddress.Lng;
            }

            if (ActiveBooked.IsValidDstAddress2())
            {
                request.ToCoordinateLat2 = ActiveBooked.DstAddress2.Lat;
                request.ToCoordinateLong2 = ActiveBooked.DstAddress2.Lng;
            }
        }
    }
}
