/*
 * Drives the confirm step. The constructor builds the rows and their commands, and SetContent
 * creates the booking process and the confirm process and starts the latter. The page's appear,
 * disappear and back events go on to the confirm process. A new address or vehicle type reprices
 * the route through BookingConfirmProcess, and the book button stops the nearby-car updates before
 * booking.
 */
using System;
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Search;
using Shared.Business.Form;
using Shared.Business.Resources;
using Shared.Business.Utilities;
using Shared.Connect.Constant;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>
    /// The confirm step: the route drawn and priced (ConfirmProcess), the vehicle type and
    /// promotion, and the booking (BookingConfirmProcess).
    /// </summary>
    public class ConfirmFragmentViewModel : MainViewModel, IConfirmProcess, IBookingConfirmProcess
    {
        /// <summary>
        /// Null until SetContent runs, hence the ?. in the location command and the view events.
        /// </summary>
        private ConfirmProcess _confirmProcess;

        public ConfirmFragmentViewModel()
        {
            // The second drop-off row is hidden and has no tap action.
            Property = new ConfirmFragmentProperty
            {
                TapMyLocationCommand = new DelegateCommand(() => _confirmProcess?.ActionLocationBtn(), 500),
                BookingCarCommand = new DelegateCommand(BookingCar, 500),
                SrcAddressVm = new AddressLayoutViewModel(ShowViewSFromAddress),
                DstAddressVm = new AddressLayoutViewModel(ShowViewSToAddress),
                DstAddressVm2 = new AddressLayoutViewModel(null) { IsVisible = false }
            }.InitVerticalPadding();

            // The lambdas read ConfirmBookingProperty and BookingConfirmProcess when tapped, not
            // now, so they see values set later; BookingConfirmProcess stays null until
            // SetContent. Choosing a vehicle type reprices without a change of address.
            ConfirmBookingProperty = new ConfirmBookingFragmentProperty
            {
                PromotionViewModel = new PromotionViewModel(() => ConfirmBookingProperty.TappedPromotion(BookingConfirmProcess)),
                CallButton = new LabelViewModel(() => ConfirmBookingProperty.CallCompany(NextFragment), 500)
            }.InitVehicleType(vehicleType => CheckPriceAndSaleOffCode(false))
                .UpdatePromotion()
                .UpdateRouteNotification()
                .InitActiveVehicleTypeModel();
        }

        public ConfirmFragmentProperty Property { get; }

        public ConfirmBookingFragmentProperty ConfirmBookingProperty { get; }

        /// <summary>
        /// The default lets back work even when UpdateParam was never called.
        /// </summary>
        private ConfirmFragmentParam Param { get; set; } = new ConfirmFragmentParam();

        private BookingConfirmProcess BookingConfirmProcess { get; set; }

        public void UpdateParam(ConfirmFragmentParam param)
        {
            // A null param falls back to the default, where BackToDashboard is false.
            Param = param ?? new ConfirmFragmentParam();
        }

        protected override void SetContent()
        {
            // BookingConfirmProcess must exist before ConfirmProcess starts. ShowDirections,
            // RemoveDirections and the repricing use it without a null check, and ConfirmProcess
            // can reach the first two through this view model.
            BookingConfirmProcess = new BookingConfirmProcess(BookingPageViewModel, this);
            BookingPageViewModel.Header.SetBackHeader();
            _confirmProcess = new ConfirmProcess(BookingPageViewModel, this);
            _confirmProcess.Start();
            // Shows the no-car notice when the booking page holds one from a trip that found no
            // car.
            BookingUtils.ShowNoCarPopupCallPhone(BookingPageViewModel);
        }

        public override void OnAppearView()
        {
            _confirmProcess?.OnAppearView();
        }

        public override void OnDisappearView()
        {
            _confirmProcess?.OnDisappearView();
        }

        public override bool OnBackButtonPressed()
        {
            // Nearby-car updates stop before back is handed on. NextFragment decides from
            // ActiveBooked and Param where back leads, and its result is what the page's back
            // returns.
            _confirmProcess?.StopNearCarRealtime();
            return NextFragment.OnBackPressedConfirmFragment(ActiveBooked, Param);
        }

        protected override void SizeChanged(double width, double height)
        {
            // The map's bottom padding follows the panel's height, so the map's content stays
            // above it; a panel 300 high pads the map by 300 at the bottom.
            MapManager.SetPaddingMap(new Thickness(0, 0, 0, height));
        }

        public void ShowDirections(Action<bool> callback)
        {
            // The active vehicle card is refreshed whether or not the route succeeded, and then
            // the caller's callback, which may be null, gets the result.
            BookingConfirmProcess.ShowDirections(isSuccess =>
            {
                ConfirmBookingProperty.UpdateActiveVehicle();
                callback?.Invoke(isSuccess);
            });
        }

        public void RemoveDirections()
        {
            BookingConfirmProcess.RemoveDirections();
        }

        private void ShowViewSFromAddress()
        {
            // A new pickup moves the start marker and the camera, restarts the route from it, and
            // reprices with isChangeAddress true.
            BookingUtils.SearchFromAddress(address =>
            {
                Property.SetFromAddressText(UiUtils.UpdateAddress(address));
                MapManager.DrawStartMarker(ActiveBooked.SrcAddress);
                MapManager.MoveCenterCamera(ActiveBooked.SrcAddress);
                ActiveBooked.UpdateRouteBySourceAdd(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng);
                CheckPriceAndSaleOffCode(true);
            }, FavoriteSearch.None);
        }

        private void ShowViewSToAddress()
        {
            // A new drop-off redraws the end marker and the route; the null callback means that
            // only the vehicle card is refreshed.
            BookingUtils.SearchToAddress(address =>
            {
                Property.SetDstAddressTextAndRightIcon(UiUtils.UpdateAddress(address));
                MapManager.DrawEndMarker(ActiveBooked.DstAddress, address.Name, Property.DstAddressVm.Marker);
                ShowDirections(null);
            }, FavoriteSearch.None);
        }

        /// <summary>
        /// The caller does not wait for the price. When it arrives, the active vehicle card is
        /// refreshed whatever the outcome.
        /// </summary>
        private async void CheckPriceAndSaleOffCode(bool isChangeAddress)
        {
            await BookingConfirmProcess.CheckPriceAndSaleOffCode(PromotionActionType.Promotion, isChangeAddress,
                isSuccess => ConfirmBookingProperty.UpdateActiveVehicle(), true);
        }

        private void BookingCar()
        {
            // If the booking finds no price yet, the route is repriced instead; other outcomes are
            // left to BookingConfirmProcess.
            _confirmProcess.StopNearCarRealtime();
            BookingConfirmProcess.ActionBookCar(action =>
            {
                if (action == ActionBookCarEnum.NoPrice)
                {
                    CheckPriceAndSaleOffCode(false);
                }
            });
        }
    }
}
