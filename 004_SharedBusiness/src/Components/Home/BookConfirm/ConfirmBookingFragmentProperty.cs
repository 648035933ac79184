using System;
using System.Windows.Input;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Main;
using Shared.Business.Config;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Connect.Constant;
using Shared.Connect.Controller.OrderTrip;
using Shared.Core.Dialog;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Home.BookConfirm
{
    /// <summary>
    /// The confirm step's booking: the vehicle type chosen with its fare, the promotion, booking
    /// for another person, the call to the company and the confirm switches of the config.
    /// </summary>
    public class ConfirmBookingFragmentProperty : BindableBase
    {
        private VehicleTypeModel _activeVehicleTypeModel;
        private PromotionViewModel _promotionViewModel;
        private LabelViewModel _callButton;
        private ConfirmIconTextViewModel _bookForOther;
        private LabelViewModel _routeNotification = new LabelViewModel { IsVisible = false };
        private Action<VehicleType> _vehicleTypeChanged;

        protected static ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

        public ConfirmConfig ConfirmConfig { get; } = ConfigParam.GetConfirmConfig();

        public VehicleTypeModel ActiveVehicleTypeModel
        {
            get => _activeVehicleTypeModel;
            set => SetProperty(ref _activeVehicleTypeModel, value);
        }

        public PromotionViewModel PromotionViewModel
        {
            get => _promotionViewModel;
            set => SetProperty(ref _promotionViewModel, value);
        }

        public LabelViewModel CallButton
        {
            get => _callButton;
            set => SetProperty(ref _callButton, value);
        }

        public ConfirmIconTextViewModel BookForOther
        {
            get => _bookForOther;
            set => SetProperty(ref _bookForOther, value);
        }

        public LabelViewModel RouteNotification
        {
            get => _routeNotification;
            set => SetProperty(ref _routeNotification, value);
        }

        /// <summary>Opens the vehicle types of the route to choose one.</summary>
        public ICommand ShowVehicleTypes { get; private set; }

        /// <summary>
        /// The vehicle type choice: ShowVehicleTypes opens it, and a type chosen becomes the
        /// booking's, then goes to vehicleTypeChanged.
        /// </summary>
        public ConfirmBookingFragmentProperty InitVehicleType(Action<VehicleType> vehicleTypeChanged = null)
        {
            _vehicleTypeChanged = vehicleTypeChanged;
            ShowVehicleTypes = new DelegateCommand(ShowTypeCar, 500);
            return this;
        }

        /// <summary>The booking's vehicle type with its fare, as the step shows it.</summary>
        public ConfirmBookingFragmentProperty InitActiveVehicleTypeModel()
        {
            UpdateActiveVehicle();
            return this;
        }

        public ConfirmBookingFragmentProperty UpdatePromotion()
        {
            PromotionViewModel?.Update(ActiveBooked.PromotionStore);
            return this;
        }

        /// <summary>The route's notice; the route data carries none, so it stays hidden.</summary>
        public ConfirmBookingFragmentProperty UpdateRouteNotification()
        {
            RouteNotification.IsVisible = !string.IsNullOrWhiteSpace(RouteNotification.Text);
            return this;
        }

        /// <summary>The card of the booking's vehicle type, with its fare from the last price check.</summary>
        public void UpdateActiveVehicle()
        {
            var vehicleType = ActiveBooked.VehicleType;
            var withPrice = vehicleType == null ? null : ActiveBooked.ChildPrices?.Find(item => item.CarType == vehicleType.VehicleId);
            var prices = ConfirmProcess.GetVehiclePrice(vehicleType?.VehicleId ?? 0, ActiveBooked);
            ActiveVehicleTypeModel = new VehicleTypeModel(vehicleType)
            {
                PriceEstimate = new LabelLabelViewModel<string, string, double>
                {
                    Text = prices.Item1
                },
                OriginPrice = withPrice != null && (withPrice.DriverPrice != withPrice.Price || withPrice.DriverMaxPrice != withPrice.MaxPrice)
                    ? ConfirmProcess.FormatPriceOfAllVehicle(ActiveBooked.DistanceAb, withPrice)
                    : string.Empty,
                WithPriceV3 = withPrice
            };
        }

        /// <summary>The route's vehicle types; the one chosen becomes the booking's.</summary>
        public void ShowTypeCar()
        {
            PageMap.NavigationNextPage.ShowVehicleTypePopup(new VehicleTypeParam
            {
                SelectAction = vehicleType =>
                {
                    ActiveBooked.VehicleType = vehicleType;
                    UpdateActiveVehicle();
                    _vehicleTypeChanged?.Invoke(vehicleType);
                }
            });
        }

        /// <summary>Calls the booking's company, else offers the companies to call.</summary>
        public void CallCompany(NextFragment nextFragment)
        {
            PageMap.NavigationNextPage.ShowCallPopup();
        }

        /// <summary>
        /// The promotion list; a code used or taken off is checked with the server, and the
        /// answer goes to the process (CheckPromotions) with onSuccess.
        /// </summary>
        public void TappedPromotion(BookingConfirmProcess process, Action<CheckPriceAndSaleOffCodeResponseV5> onSuccess = null)
        {
            PageMap.NavigationNextPage.ShowConfirmPromotion(new PromotionPageParam
            {
                CurrentCode = ActiveBooked.PromotionStore?.Code,
                CallbackAction = async param =>
                {
                    var code = param.Type == PromotionActionType.UnUse ? string.Empty : param.Code;
                    if (param.Type == PromotionActionType.UnUse)
                    {
                        ActiveBooked.CancelPromotion();
                    }

                    var request = BookingUtils.GetCheckPriceAndSaleOffCodeRequestV5(param.Type, code);
                    var response = await BookingUtils.GetPriceAndSaleOffCodeV5(request, new PriceAndSaleOffCodeParam { IsWaitingDialog = true });
                    if (response == null)
                    {
                        Toast.Show(Strings.AlertNotConnectServer);
                        return;
                    }

                    process?.CheckPromotions(response, code, onSuccess);
                }
            });
        }
    }
}
