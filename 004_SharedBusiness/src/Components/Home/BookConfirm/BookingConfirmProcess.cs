/*
 * Drives the booking-confirm step: it validates the active booking before the car-viewing screen
 * opens, asks the server for fare and promotion results, and mirrors those results onto the map
 * route and the fare display. Every method reads or writes the shared session booking
 * (ActiveBooked), while the page property, map manager and navigation come from the
 * IBookingConfirmProcess passed in. ActionBookCar runs its checks in a fixed order and stops at
 * the first that fails; only when all pass does it set the booking state and open the next screen,
 * possibly after a popup. The price path runs ShowDirections, then CheckPriceAndSaleOffCode, then
 * UpdatePriceAndSaleOffCodeComplete, which updates the stored booking before it redraws the map
 * and the promotion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Confirm.BookOtherUser;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Config;
using Shared.Business.Models.Extender;
using Shared.Business.PartnerComponents.GalteTix.Book.ViewCar;
using Shared.Business.Storage;
using Shared.Business.Storage.Constant;
using Shared.Business.Storage.Preference;
using Shared.Business.Utilities;
using Shared.Connect.ApiCore;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Model;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Essentials;
using Shared.Connect.Constant;

namespace Shared.Business.Components.Home.BookConfirm
{
    /// <summary>
    /// Holds no state of its own beyond the page view model; the other properties are read through
    /// _process or the session store on each access, so they reflect whatever is current at call
    /// time.
    /// </summary>
    public sealed class BookingConfirmProcess
    {
        private readonly IBookingConfirmProcess _process;

        private BookingPageViewModel BookingPageViewModel { get; set; }

        private ConfirmBookingFragmentProperty ConfirmBookingProperty => _process.ConfirmBookingProperty;
        private MapManager MapManager => _process.MapManager;
        private NextFragment NextFragment => _process.NextFragment;
        private static ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;


        public BookingConfirmProcess(BookingPageViewModel bookingPageViewModel, IBookingConfirmProcess process)
        {
            BookingPageViewModel = bookingPageViewModel;

            _process = process;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it. beforeViewCar receives NoPrice when the
        /// user accepts the no-fare dialog, or None just before the car-viewing screen opens.
        /// </summary>
        public async void ActionBookCar(Action<ActionBookCarEnum> beforeViewCar = null)
        {
            // Clears any vehicle chosen in an earlier attempt before validation, so it stays
            // cleared even when a check below stops the booking.
            ActiveBooked.VehicleInfo = null;

            if (!Shared.Core.Utilities.Utils.IsNetConnected())
            {
                Toast.Show(Resources.Strings.BookConfirmNetworkError);
                return;
            }

            // A blank pickup, or one equal to the no-address placeholder text (compared ignoring
            // case), counts as missing.
            if (string.IsNullOrWhiteSpace(ActiveBooked.SrcAddress.FormattedAddress) || ActiveBooked.SrcAddress.FormattedAddress.Equals(Resources.Strings.NoAddress,
                StringComparison.CurrentCultureIgnoreCase))
            {
                Toast.Show(Resources.Strings.BookAddressFromEmpty);
                return;
            }

            // A destination and a positive fare are required only when the vehicle type needs a
            // destination or another person pays by card; otherwise a pickup alone is enough.
            if (ActiveBooked.VehicleType.IsRequireDestAddress() ||
                (ActiveBooked.OtherUser?.IsPayWithCard ?? false))
            {
                if (!ActiveBooked.IsValidDstAddress())
                {
                    Toast.Show(Resources.Strings.BookAddressToEmpty);
                    return;
                }

                // A PriceMax of zero or below means no fare is known. The dialog's accept action
                // reports NoPrice, and booking stops whether or not the dialog is accepted.
                if (ActiveBooked.PriceMax <= 0)
                {
                    await UnitDialog.Get().SetMessage(Resources.Strings.BookCarNotFare).SetAcceptAction(async (p) =>
                    {
                        beforeViewCar?.Invoke(ActionBookCarEnum.NoPrice);
                    }).Show();
                    return;
                }
            }

            // Each remaining check returns false to stop the booking; CheckSaleCode shows its own
            // dialog or popup when it fails.
            if (!BookingUtils.IsSupportArea()) return;

            if (!BookingUtils.IsValidAccount()) return;

            if (!await CheckSaleCode()) return;

            // Built as a delegate so it can run either directly or from the confirm callback of
            // the other-user popup.
            var nextAction = new Action(() =>
           {
               SharedCache.LastLocation = ActiveBooked.SrcAddress;
               ActiveBooked.State = BookedStep.Start;
               ActiveBooked.TransportTripType = Storage.Bo.TransportTripType.Person;

               BookingUtils.AddAddressToHistory();

               beforeViewCar?.Invoke(ActionBookCarEnum.None);
               NextFragment.ShowViewCarFragment(BookingPageViewModel);
           });

            // CheckOtherBook returns true only when it has shown the popup, which then owns the
            // call to nextAction; false means the booking goes on at once.
            if (!await CheckOtherBook(nextAction))
            {
                nextAction.Invoke();
            }

        }

        /// <summary>
        /// Asks whether the ride is for someone else when the pickup is far from the device's last
        /// known location. Returns false when the feature is off, OtherDistance is zero or less, no
        /// location is known, or the location is the origin value. Example: with OtherDistance 500
        /// and a computed distance of 800, the popup is shown and true is returned; at 300, false
        /// is returned. The popup is not awaited, so true comes back while it is still open.
        /// </summary>
        public async Task<bool> CheckOtherBook(Action action)
        {
            if (!ConfirmBookingProperty.ConfirmConfig.IsOtherBook || ConfirmBookingProperty.ConfirmConfig.OtherDistance <= 0) return false;

            var l = await LocationUpdateChanged.GetLastLocationByTime();

            if (l == null || l.IsOrigin()) return false;

            var d = MapManager.Distance(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng, l.Latitude, l.Longitude);

            if (d >= ConfirmBookingProperty.ConfirmConfig.OtherDistance)
            {
                LfPopupPage.ShowAsync(new BookCarForOtherUserPopup(() =>
                {
                    action?.Invoke();
                }));

                return true;
            }

            return false;
        }


        /// <summary>
        /// Server check before booking that covers the promotion code, wallet payment and working
        /// hours; true lets the booking go on. The iOS reviewer user skips the check, and nothing
        /// is sent when there is no valid promotion, no wallet or other-user card payment, and no
        /// off-time check.
        /// </summary>
        public async Task<bool> CheckSaleCode()
        {
            if (UiUtils.iOSReviewer(SessionStore.User))
            {
                return true;
            }

            var isUseWallet = NextFragment.IsUseWallet;

            var isPayWithCardOtherUser = ActiveBooked.IsPayWithCardOtherUser();

            // Non-short-circuit OR of two bools: paying from one's own wallet or with the other
            // user's card both count as wallet use.
            var isWallet = isUseWallet | isPayWithCardOtherUser;

            var isCheckOffTime = NextFragment.IsCheckOffTime;

            if (!ActiveBooked.IsValidPromotion() && !isWallet && !isCheckOffTime) return true;

            var respHttp = await BookingUtils.CheckBeforeBookOrder(PromotionActionType.Promotion,
                ActiveBooked.PromotionStore?.Code, isWallet);

            // A transport or API error shows the server message and stops the booking.
            if (respHttp.ErrorCode != ErrorCode.NoError)
            {
                await UnitDialog.Get().SetMessage(respHttp.Message).Show();
                return false;
            }

            if (respHttp.Data == null)
            {
                await UnitDialog.Get().SetMessage(Resources.Strings.AlertNotConnectServer).Show();
                return false;
            }

            var r = respHttp.Data;

            if (r.SaleCodeStatus == PromotionStatus.Success)
            {
                return true;
            }


            // Off hours block the booking only when the server also marks the work time as off;
            // the popup shows the window as FromTime-ToTime.
            if (r.SaleCodeStatus == PromotionStatus.OutOffWorkTime && r.WorkTimeData != null && r.WorkTimeData.IsOffTime)
            {
                var wd = r.WorkTimeData;

                await LfPopupPage.Show(new OffTimePopupGalteTix($"{wd.FromTime}-{wd.ToTime}"));

                return false;
            }

            // For an unlinked card, only the other-user card case gets a notice, and it is not
            // awaited; execution then continues to the promotion reset below.
            if (r.SaleCodeStatus == PromotionStatus.NotAssociateCardWithAccount)
            {
                if (isWallet)
                {
                    if (isPayWithCardOtherUser)
                    {
                        UnitDialog.Get().SetMessage(Resources.Strings.CardNotAssociateWithAppNotify).ShowAsync();
                    }
                }
            }

            // When the balance is too low, the other-user card case gets a plain dialog and the
            // own-wallet case gets the not-enough-wallet popup with r.Prices; both stop the
            // booking. Without wallet use, this status falls through to the reset.
            if (r.SaleCodeStatus == PromotionStatus.NotMoneyToPayOrder)
            {
                if (isWallet)
                {
                    if (isPayWithCardOtherUser)
                    {
                        await UnitDialog.Get().SetTitle(Resources.Strings.NotEnoughBalance).SetMessage(Resources.Strings.AccountDoesNotHaveEnoughMoney).Show();
                        return false;
                    }

                    await PageMap.NavigationNextPage.ShowVehicleNotEnoughWalletPopup(r.Prices);
                    return false;
                }
            }


            // Every status not handled above ends here: the promo is dropped so the next try is
            // not blocked by the same code, and the fare shown goes back to the one without it.
            ActiveBooked.ResetPromotion();
            UpdateEstimatePrice();

            await UnitDialog.Get().SetMessage(r.Message.GetServerString()).Show();

            return false;
        }

        /// <summary>
        /// Overload that packs loose arguments into a PriceAndSaleOffCodeParam; isWaiting maps to
        /// IsWaitingDialog.
        /// </summary>
        public async Task CheckPriceAndSaleOffCode(PromotionActionType type, bool isChangeAddress,
            Action<bool> callback = null, bool isWaiting = false)
        {
            await CheckPriceAndSaleOffCode(new PriceAndSaleOffCodeParam()
            {
                PromotionActionType = type,
                IsChangeAddress = isChangeAddress,
                CallSuccess = callback,
                IsWaitingDialog = isWaiting,
            });
        }

        /// <summary>
        /// A null param becomes the defaults, so PromotionActionType falls back to Booking. The
        /// request carries the stored promotion code, or null when none is stored.
        /// </summary>
        public async Task CheckPriceAndSaleOffCode(PriceAndSaleOffCodeParam param)
        {
            if (param == null)
            {
                param = new PriceAndSaleOffCodeParam();
            }

            var request = BookingUtils.GetCheckPriceAndSaleOffCodeRequestV5(param.PromotionActionType,
                ActiveBooked.PromotionStore?.Code);
            await CheckPriceAndSaleOffCode(param, request);
        }

        /// <summary>
        /// Sends the fare and promotion request and reports through CallSuccess: false when there
        /// is no response or the status is Error, true once the results are applied. A null
        /// response restores the vehicle model and the camera; an Error status leads to
        /// RequireRegister.
        /// </summary>
        public async Task CheckPriceAndSaleOffCode(PriceAndSaleOffCodeParam param, CheckPriceAndSaleOffCodeRequestV5 request)
        {
            if (param == null)
            {
                param = new PriceAndSaleOffCodeParam();
            }

            var validatePro = await BookingUtils.GetPriceAndSaleOffCodeV5(request, param);

            if (validatePro == null)
            {
                CheckPriceAndSaleOffCodeError(param.IsChangeAddress);
                param.CallSuccess?.Invoke(false);
                return;
            }

            if (validatePro.SaleCodeStatus == PromotionStatus.Error)
            {
                BookingUtils.RequireRegister();
                param.CallSuccess?.Invoke(false);
                return;
            }

            // process sale off code change
            UpdatePriceAndSaleOffCodeComplete(validatePro);
            // UpdatePriceAndSaleOffCodeComplete is async void, so true is reported without waiting
            // for any dialog it opens; true means a response arrived, not that the promotion was
            // accepted.
            param.CallSuccess?.Invoke(true);
        }

        /// <summary>
        /// Runs when no response arrived. It rebuilds the displayed vehicle model from the stored
        /// vehicle type, clears the route when the address has changed, and then fits the camera to
        /// pickup and destination.
        /// </summary>
        public void CheckPriceAndSaleOffCodeError(bool isChangeAddress)
        {
            ConfirmBookingProperty.ActiveVehicleTypeModel = new VehicleTypeModel(ActiveBooked.VehicleType);
            if (isChangeAddress)
                MapManager.ClearPolyline();

            AnimatedZoomOutWhenFinishLayOut();
        }

        /// <summary>
        /// Order matters: the booking store is updated from the response first, because both the
        /// map step and the promotion step read ActiveBooked afterwards.
        /// </summary>
        private async void UpdatePriceAndSaleOffCodeComplete(CheckPriceAndSaleOffCodeResponseV5 response, bool isShowTypeCarPopup = true)
        {
            BookingUtils.UpdateActiveBooked(response);

            UpdatePriceAndSaleOffCodeCompleteWithMap(response);

            UpdatePriceAndSaleOffCodeCompleteWithPromotion(response, isShowTypeCarPopup);

        }

        /// <summary>
        /// On Success the fare display is refreshed, and the type picker opens when
        /// BookingUtils.IsAll holds for the vehicle type and the promotion is valid;
        /// isShowTypeCarPopup false, as passed from CheckPromotions, suppresses the picker. Any
        /// other status drops the promotion, refreshes the fare and shows the server message.
        /// </summary>
        private async void UpdatePriceAndSaleOffCodeCompleteWithPromotion(
            CheckPriceAndSaleOffCodeResponseV5 response, bool isShowTypeCarPopup)
        {

            if (response.SaleCodeStatus == PromotionStatus.Success)
            { 
                UpdateEstimatePrice();

                if (ActiveBooked.VehicleType != null &&
                    BookingUtils.IsAll(ActiveBooked.VehicleType) &&
                    ActiveBooked.IsValidPromotion() &&
                    isShowTypeCarPopup
                )
                {
                    ConfirmBookingProperty.ShowTypeCar();
                }
                return;
            }

            ActiveBooked.ResetPromotion();
            UpdateEstimatePrice();

            await UnitDialog.Get().SetMessage(response.Message.GetServerString()).Show();
        }

        /// <summary>
        /// Redraws the route from the server's polylines. The first leg is drawn whenever the
        /// destination is valid; the second leg only when a second destination is valid and
        /// OtherPolyline is non-empty. The second leg is drawn twice: a transparent, clickable line
        /// below (ZIndex -1), whose result is stored on DstAddress2, and a visible Colors.Second
        /// line above it (ZIndex 1).
        /// </summary>
        private void UpdatePriceAndSaleOffCodeCompleteWithMap(
            CheckPriceAndSaleOffCodeResponseV5 response)
        {

            MapManager.ClearPolyline();

            if (ActiveBooked.IsValidDstAddress())
            {
                if (response.IsOverDistance)
                {
                    Toast.Show(Resources.Strings.SOverLong);
                }

                ActiveBooked.DstAddress.Polyline = MapManager.DrawPolyline(ActiveBooked.SrcAddress,
                    ActiveBooked.DstAddress,
                    response.Polyline);

                if (ActiveBooked.IsValidDstAddress2() && !string.IsNullOrEmpty(response.OtherPolyline))
                {
                    ActiveBooked.DstAddress2.Polyline = MapManager.DrawPolyline(ActiveBooked.DstAddress, ActiveBooked.DstAddress2, response.OtherPolyline, new Polyline { StrokeWidth = 3, StrokeColor = Color.Transparent, Clickable = true, ZIndex = -1 });
                    MapManager.DrawPolyline(ActiveBooked.DstAddress, ActiveBooked.DstAddress2, response.OtherPolyline, new Polyline { StrokeWidth = 3, StrokeColor = Colors.Second, ZIndex = 1 });
                }
            }

            // The camera fit is posted to the main thread so that it covers the pickup, both legs
            // and both destinations.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                MapManager.ZoomBoundPolylineV2(ActiveBooked.SrcAddress, ActiveBooked.DstAddress.Polyline, ActiveBooked.DstAddress, ActiveBooked.DstAddress2?.Polyline, ActiveBooked.DstAddress2);
            });
        }

        /// <summary>
        /// Restores the map from polylines already stored on the booking passed in, without a
        /// server call, and then refreshes the fare display.
        /// </summary>
        public void UpdateWithBackWait(ActiveBookedStore activeBooked)
        {
            MapManager.ClearPolyline();

            if (activeBooked.IsValidDstAddress())
            {
                MapManager.AddPolyline(activeBooked.DstAddress.Polyline);
                MapManager.AddPolyline(activeBooked.DstAddress2?.Polyline);
            }

            MainThread.BeginInvokeOnMainThread(() =>
            {
                MapManager.ZoomBoundPolylineV2(activeBooked.SrcAddress, activeBooked.DstAddress.Polyline, activeBooked.DstAddress, activeBooked.DstAddress2?.Polyline, activeBooked.DstAddress2);
            });

            UpdateEstimatePrice();
        }

        /// <summary>
        /// Handles the result of a promotion-code check. On Success, a blank code cancels the
        /// stored promotion and the company restriction is checked; then either onSuccess receives
        /// the response, or the results are applied without the type picker, the promotion row is
        /// updated and the page is popped. Error asks for registration; any other status shows the
        /// server message only when one is present.
        /// </summary>
        public async void CheckPromotions(CheckPriceAndSaleOffCodeResponseV5 response, string code, Action<CheckPriceAndSaleOffCodeResponseV5> onSuccess = null)
        {
            if (response.SaleCodeStatus == PromotionStatus.Success)
            {
                if (string.IsNullOrWhiteSpace(code)) { ActiveBooked.CancelPromotion(); }

                if (!CheckDiscoverHasPromotion(response, ActiveBooked))
                {
                    Toast.Show(Resources.Strings.CompanySpecificPromoCodes);
                    return;
                }

                if (onSuccess != null)
                {
                    onSuccess.Invoke(response);
                }
                else
                {
                    UpdatePriceAndSaleOffCodeComplete(response, false);
                    ConfirmBookingProperty.UpdatePromotion();
                    PageMap.Back();
                }
            }
            else if (response.SaleCodeStatus == PromotionStatus.Error)
            {
                BookingUtils.RequireRegister();
            }
            else
            {
                if (!string.IsNullOrEmpty(response.Message))
                {
                    await UnitDialog.Get()
                        .SetMessage(response.Message.GetServerString())
                        .Show();
                }
            }
        }

        public void AnimatedZoomOutWhenFinishLayOut()
        {
            ZoomBoundMapByLatLngAb();
        }

        /// <summary>
        /// Fits the camera to pickup and destination when the destination is valid; otherwise it
        /// centres on the pickup.
        /// </summary>
        public void ZoomBoundMapByLatLngAb(Thickness padding = default)
        {
            if (ActiveBooked.IsValidDstAddress())
            {
                MapManager.ZoomBoundCameraByLatLngs(new List<Position>
                {
                    new Position(ActiveBooked.SrcAddress.Lat,
                        ActiveBooked.SrcAddress.Lng),
                    new Position(ActiveBooked.DstAddress.Lat,
                        ActiveBooked.DstAddress.Lng)
                });
            }
            else
            {
                MapManager.MoveCenterCamera(ActiveBooked.SrcAddress);
            }
        }

        /// <summary>
        /// Refreshes both the promotion row and the active vehicle display from the current
        /// booking; called after each promotion reset here.
        /// </summary>
        public void UpdateEstimatePrice()
        {
            ConfirmBookingProperty.UpdatePromotion();
            ConfirmBookingProperty.UpdateActiveVehicle();
        }

        /// <summary>
        /// Returns false, and tells the user, when the promotion is tied to known companies;
        /// returns true when the DISCOVERY_PROMOTION flag is off or no company list is given. Each
        /// comma-separated id is parsed and appended to CompanyIdsPromotion, and the reputation of
        /// each matching known company is collected. Example: for ids "3,7" where only 7 is a known
        /// company, one reputation is collected and false is returned; ids that match no known
        /// company return true.
        /// </summary>
        private static bool CheckDiscoverHasPromotion(CheckPriceAndSaleOffCodeResponseV5 validatePro, ActiveBookedStore activeBooked)
        {
            if (!ConfigParam.GetBoolean("DISCOVERY_PROMOTION")) return true;

            if (string.IsNullOrEmpty(validatePro.PromoteCompanyIds)) return true;

            var companyIds = validatePro.PromoteCompanyIds.Split(',');

            List<string> reputations = new List<string>();

            if (companyIds.Length == 0) return true;

            foreach (var comId in companyIds)
            {
                activeBooked.CompanyIdsPromotion ??= new();

                var id = int.Parse(comId);
                activeBooked.CompanyIdsPromotion.Add(id);

                var company = SessionStore.Current.Companies.Find(c => c.CompanyKey == id);

                if (company != null) reputations.Add(company.Reputation);
            }

            if (reputations.Count > 0)
            {
                // The suggested code comes from the child price for the current vehicle type, or
                // is null when none matches.
                var suggestSaleCode = validatePro.ChildPrices?.Find((item) => item.CarType == activeBooked.VehicleType.VehicleId)?.SuggestSaleCode;

                var message = string.Format(Resources.Strings.PromotionCodeApplyTrip, suggestSaleCode, string.Join(", ", reputations));

                UnitDialog.Get().SetMessage(message).ShowAsync();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the route before repricing and reports false through callback when the route is
        /// rejected. A pickup and destination judged by MapUtils.IsBetweenLatLng with tolerance
        /// 0.0002 count as the same point; the message differs when a second destination is set.
        /// The second destination is checked against the first in the same way.
        /// </summary>
        public async void ShowDirections(Action<bool> callback = null,
            PromotionActionType promotionActionType = PromotionActionType.Promotion)
        {
            if (!ActiveBooked.IsValidDstAddress())
            {
                callback?.Invoke(false);
                return;
            }

            if (MapUtils.IsBetweenLatLng(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng,
                ActiveBooked.DstAddress.Lat, ActiveBooked.DstAddress.Lng, 0.0002f))
            {
                if (ActiveBooked.DstAddress2?.IsEmpty() == false)
                {
                    Toast.Show(Resources.Strings.FirstDestinationIsTheSameAsStartPoint);
                    callback?.Invoke(false);
                    return;
                }

                Toast.Show(Resources.Strings.ErrorSameRoute);
                callback?.Invoke(false);
                return;
            }

            if (ActiveBooked.IsValidDstAddress2() && MapUtils.IsBetweenLatLng(ActiveBooked.DstAddress.Lat, ActiveBooked.DstAddress.Lng,
                ActiveBooked.DstAddress2.Lat, ActiveBooked.DstAddress2.Lng, 0.0002f))
            {
                Toast.Show(Resources.Strings.ErrorSameRoute2);
                callback?.Invoke(false);
                return;
            }


            // The old route and vehicle prices are cleared before the request, which is flagged as
            // an address change and shown with the waiting dialog.
            RemoveDirections();

            await CheckPriceAndSaleOffCode(promotionActionType, true, callback, true);
        }

        public void RemoveDirections()
        {
            MapManager.ClearPolyline();
            ActiveBooked.ResetVehiclePrice();
        }
    }

    /// <summary>
    /// Options for the fare and promotion request. PromotionActionType defaults to Booking, so
    /// callers that pass a bare instance or null get that type.
    /// </summary>
    public class PriceAndSaleOffCodeParam
    {
        public bool IsChangeAddress { get; set; }
        public Action<bool> CallSuccess { get; set; }

        public PromotionActionType PromotionActionType { get; set; } = PromotionActionType.Booking;

        public bool IsWaitingDialog { get; set; }
    }
}
