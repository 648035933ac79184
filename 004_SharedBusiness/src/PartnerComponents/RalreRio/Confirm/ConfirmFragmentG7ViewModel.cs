/*
 * Drives a ride-booking confirmation screen: it lists vehicle types with fare estimates, lets the
 * user change pickup and destination, pick a payment method and add a note, then starts the
 * booking. Map and nearby-car behaviour goes through ConfirmProcess, while pricing, promotions,
 * directions and the booking call go through BookingConfirmProcess. Both are created in
 * SetContent, so the lifecycle overrides, the location button, booking and back handling need
 * SetContent to have run first. Every step reads and writes the shared ActiveBooked store, and
 * repricing feeds back into the vehicle list through UpdateVehicles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Search;
using Shared.Business.Form;
using Shared.Business.PartnerComponents.JalbeTor2023.Book;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Utilities;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Controller.Wallet;
using Shared.Connect.Model;
using Shared.Core.Constant;
using Shared.Core.Dependency;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Syncfusion.DataSource.Extensions;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    public class ConfirmFragmentG7ViewModel : MainViewModel, 
        IConfirmProcess, IBookingConfirmProcess
    {
        private SfListViewViewModel<VehicleTypeModel> _vehicleTypeVm;
        private LabelViewModel<string, PaymentTypesItem> _paymentMethod;
        private LabelViewModel<int> _utilitiesViewModel;
        
        /// <summary>
        /// Stays null until SetContent runs, and OnAppearView, OnDisappearView, the location
        /// button, BookingCar and OnBackButtonPressed all dereference it.
        /// </summary>
        private ConfirmProcess _confirmProcess;

        public SfListViewViewModel<VehicleTypeModel> VehicleTypeVm
        {
            get => _vehicleTypeVm;
            set => SetProperty(ref _vehicleTypeVm, value);
        }

        public LabelViewModel<string, PaymentTypesItem> PaymentMethod
        {
            get => _paymentMethod;
            private set => SetProperty(ref _paymentMethod, value);
        }
        public LabelViewModel<int> UtilitiesViewModel
        {
            get => _utilitiesViewModel;
            set => SetProperty(ref _utilitiesViewModel, value);
        }

        /// <summary>
        /// Set only through UpdateParam and handed back to NextFragment when the user presses back.
        /// </summary>
        private ConfirmFragmentParam Param { get; set; }
        private BookingConfirmProcess BookingConfirmProcess { get; set; }

        public ConfirmFragmentProperty Property { get; set; }

        public ConfirmBookingFragmentProperty ConfirmBookingProperty { get; }

        public ConfirmFragmentG7ViewModel()
        {
            Property = new ConfirmFragmentProperty
            {
                TapMyLocationCommand = new DelegateCommand(TapMyLocationExecute, 500),
                BookingCarCommand = new DelegateCommand(BookingCar, 500),
                
                SrcAddressVm = new AddressLayoutViewModel(ShowViewSFromAddress),
                DstAddressVm = InitToAddressVm(),
                DstAddressVm2 = new AddressLayoutViewModel(null)
            }.InitVerticalPadding();

            // The lambdas read ConfirmBookingProperty and BookingConfirmProcess when they are
            // tapped, not while this initializer runs, so they see the instances assigned later by
            // this constructor and by SetContent.
            ConfirmBookingProperty = new ConfirmBookingFragmentProperty
            {
                PromotionViewModel = new PromotionViewModel(() =>
                {
                    ConfirmBookingProperty.TappedPromotion(BookingConfirmProcess, null);
                }),
                CallButton = new LabelViewModel(() => { ConfirmBookingProperty.CallCompany(NextFragment); }, 500)
            }.InitVehicleType(null).UpdatePromotion().UpdateRouteNotification().InitActiveVehicleTypeModel();

            // The helper gets this instance and reads ActiveBooked and PaymentMethod through it on
            // each access, so the popup it opens later works with the current button and booking.
            PaymentMethod = new PaymentMethodProcess(this).CreatePaymentMethodButton();
            InitUtilities();
            
            // VehicleTypeVm must be assigned before the UpdateVehicles call below, which writes
            // its DataSet. Item width worked example: a 376-wide device gives (376 - 16) / 2.5 =
            // 144.
            VehicleTypeVm = new SfListViewViewModel<VehicleTypeModel>(TappedVehicleType, 500)
            {
                ItemSize = (Utils.DeviceWidth - 16) / 2.5
            };
            // Fills the list from the route already in the session; with no route or no vehicle
            // types it leaves the list unset.
            UpdateVehicles(true);
        }

        public void UpdateParam(ConfirmFragmentParam param)
        {
            Param = param;
        }

        private AddressLayoutViewModel InitToAddressVm()
        {
            return new AddressLayoutViewModel(ShowViewSToAddress);
        }

        private void InitUtilities()
        {
            UtilitiesViewModel = new LabelViewModel<int>(ShowUtilitiesPage, 500)
            {
                TextColor = Resources.Colors.JalbeTorColorGray
            };
        }
        
        /// <summary>
        /// Closes the keyboard before pushing the modal; the note accepted in the modal is stored
        /// as the booking comment.
        /// </summary>
        private async void ShowUtilitiesPage()
        {
            NativeHelperService.Current.CloseKeyboard();

            await PageMap.Navigation.PushModalAsync(new BookingUtilitiesModal(new BookingUtilitiesParam
            {
                AcceptNote = s =>
                {
                    ActiveBooked.Comment = s;
                }
            }));
        }


        /// <summary>
        /// BookingConfirmProcess is created before ConfirmProcess starts, and both receive the page
        /// view model and this instance.
        /// </summary>
        protected override void SetContent()
        {
            BookingConfirmProcess = new BookingConfirmProcess(BookingPageViewModel, this);
            BookingPageViewModel.Header.SetBackHeader();

            _confirmProcess = new ConfirmProcess(BookingPageViewModel, this);
            _confirmProcess.Start();

            BookingUtils.ShowNoCarPopupCallPhone(BookingPageViewModel);
        }

        public override void OnAppearView()
        {
            _confirmProcess.OnAppearView();
            // Back from the promotion page: each vehicle shows the fare the check gave.
            UpdateVehicles(true);
        }

        public override void OnDisappearView()
        {
            _confirmProcess.OnDisappearView();
        }

        /// <summary>
        /// Pads the bottom of the map by this view's height so the map's usable area ends above
        /// this panel.
        /// </summary>
        protected override void SizeChanged(double width, double height)
        {
            MapManager.SetPaddingMap(new Xamarin.Forms.Thickness(0, 0, 0, height));
        }

        private void TapMyLocationExecute()
        {
            _confirmProcess.ActionLocationBtn();
        }

        /// <summary>
        /// After a pickup is chosen, this reads the position from ActiveBooked.SrcAddress rather
        /// than the callback argument, moves the marker and camera there, updates the route start,
        /// and reprices with isChangeAddress set.
        /// </summary>
        private void ShowViewSFromAddress()
        {
            BookingUtils.SearchFromAddress(async address =>
            {
                Property.SetFromAddressText(string.Format(Strings.SrcAddressDisplay, UiUtils.UpdateAddress(address)));
                MapManager.DrawStartMarker(ActiveBooked.SrcAddress);
                MapManager.MoveCenterCamera(ActiveBooked.SrcAddress);
                ActiveBooked.UpdateRouteBySourceAdd(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng);
                await CheckPriceAndSaleOffCode(true);
            }, FavoriteSearch.None);
        }

        /// <summary>
        /// Changing the destination clears any applied promotion before repricing, so a coupon
        /// checked against the old route is not kept.
        /// </summary>
        private void ShowViewSToAddress()
        {
            BookingUtils.SearchToAddress(async address =>
            {
                Property.SetDstAddressTextAndRightIcon(UiUtils.UpdateAddress(address));
                MapManager.DrawEndMarker(ActiveBooked.DstAddress, address.Name, Property.DstAddressVm.Marker);
                ActiveBooked.ResetPromotion();
                await CheckPriceAndSaleOffCode(true);
            }, FavoriteSearch.None);
        }

        private void BookingCar()
        {
            // Pickup and first destination closer than 0.0002 degrees in both lat and lng count as
            // the same point and block booking. When a second destination is set, the message names
            // the first destination instead of the route.
            if (ActiveBooked.IsValidDstAddress() && MapUtils.IsBetweenLatLng(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng, ActiveBooked.DstAddress.Lat, ActiveBooked.DstAddress.Lng, 0.0002f))
            {
                if (ActiveBooked.DstAddress2?.IsEmpty() == false)
                {
                    Toast.Show(Strings.FirstDestinationIsTheSameAsStartPoint);
                    return;
                }
                
                Toast.Show(Strings.ErrorSameRoute);
                return;
            }

            // Same 0.0002-degree test between the first and second destination, applied only when
            // both are valid.
            if (ActiveBooked.IsValidDstAddress() && ActiveBooked.IsValidDstAddress2() && MapUtils.IsBetweenLatLng(ActiveBooked.DstAddress.Lat, ActiveBooked.DstAddress.Lng, ActiveBooked.DstAddress2.Lat, ActiveBooked.DstAddress2.Lng, 0.0002f))
            {
                Toast.Show(Strings.ErrorSameRoute2);
                return;
            }

            // Live nearby-car updates stop before booking starts; nothing in this method starts
            // them again.
            _confirmProcess.StopNearCarRealtime();

            BookingConfirmProcess.ActionBookCar(BeforeViewCar);
        }

        /// <summary>
        /// Callback from ActionBookCar. NoPrice triggers a new price check without an address
        /// change; every other result copies the chosen payment into the order.
        /// </summary>
        private async void BeforeViewCar(ActionBookCarEnum e)
        {
            if (e == ActionBookCarEnum.NoPrice)
            {
                await BookingConfirmProcess.CheckPriceAndSaleOffCode(PromotionActionType.CheckCoupon, false, null, false);
            }
            else
            {
                // Only a Success result resets the priority to Normal; payment is copied for any
                // non-NoPrice result.
                if(e == ActionBookCarEnum.Success) ActiveBooked.Priority = Priority.Normal;
                if (PaymentMethod.Model != null)
                {
                    // Creates the order only when a payment method is chosen; with no choice, any
                    // existing OrderTrip payment fields are left as they are.
                    ActiveBooked.OrderTrip ??= new OrderTrip();
                    
                    ActiveBooked.OrderTrip.PaymentMethod = (int)PaymentMethod.Model.PaymentType;
                    ActiveBooked.OrderTrip.PaymentMethodName = PaymentMethod.Model.PaymentName;
                    ActiveBooked.OrderTrip.PaymentGroupType = PaymentGroupTypeEnum.Partner;
                }
            }
        }

        /// <summary>
        /// An open popup is closed first and false is returned, without stopping live cars or
        /// leaving the screen.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            if (PopupNavigation.Instance.PopupStack.Any())
            {
                PopupNavigation.Instance.PopAsync();
                return false;
            }

            _confirmProcess.StopNearCarRealtime();
            
            // Otherwise NextFragment decides the back result from the current booking and the
            // parameter given to UpdateParam.
            return NextFragment.OnBackPressedConfirmFragment(ActiveBooked, Param);
        }

        public void ShowDirections(Action<bool> callback)
        {
            // Refreshes the vehicle prices with the direction result before passing that result on
            // to the caller.
            BookingConfirmProcess.ShowDirections(b =>
            {
                UpdateVehicles(b);
                callback?.Invoke(b);
            }, PromotionActionType.CheckCoupon);
        }

        public void RemoveDirections()
        {
            BookingConfirmProcess.RemoveDirections();
        }

        /// <summary>
        /// Kiểm tra và tổng giá và mã khuyến mại
        /// </summary>
        private async Task CheckPriceAndSaleOffCode(bool isChangeAddress)
        {
            // UpdateVehicles is passed as the completion callback, so the list shows the fares
            // from this check.
            await BookingConfirmProcess.CheckPriceAndSaleOffCode(PromotionActionType.CheckCoupon, isChangeAddress, UpdateVehicles);
        }

        /// <summary>
        /// Builds a new list each call. Vehicle types come from the session route; a null or empty
        /// list returns early and keeps the previous items.
        /// </summary>
        private void UpdateVehicles(bool status)
        {
            var vehicleTypes = SessionStore.ActiveBooked.Route?.VehicleTypes;
            if (vehicleTypes is null or { Count: 0 }) return;

            // Without any per-vehicle prices, every vehicle shows "0k".
            if (ActiveBooked.ChildPrices.Empty())
            {
                VehicleTypeVm.DataSet = vehicleTypes.Select(type => new VehicleTypeModel(type)
                {
                    PriceEstimate = new LabelLabelViewModel<string, string, double>
                    {
                        Text = "0k"
                    }
                }).ToObservableCollection();
            }
            else
            {
                VehicleTypeVm.DataSet = vehicleTypes.Select(vehicle =>
                {
                    // Matches prices by CarType against VehicleId; a vehicle with no match gets
                    // null and is formatted as "0k".
                    var activeVehicle = ActiveBooked.ChildPrices.Find(item => item.CarType == vehicle.VehicleId);
                    var price = FormatPriceByPromotionOfAllVehicle(ActiveBooked.DistanceAb, activeVehicle);

                    return new VehicleTypeModel(vehicle)
                    {
                        PriceEstimate = new LabelLabelViewModel<string, string, double>
                        {
                            Text = price,
                        },
                        WithPriceV3 = activeVehicle
                    };
                }).ToObservableCollection();
            }
        }

        /// <summary>
        /// Returns "0k" when the distance is zero or negative or there is no price. It shows a
        /// range only for a non-negative Price, a positive MaxPrice, and unequal values. For
        /// example, Price 50000 with MaxPrice 60000 gives both formatted values joined by " - ".
        /// MaxPrice 0, or MaxPrice equal to Price, gives the single Price.
        /// </summary>
        private static string FormatPriceByPromotionOfAllVehicle(int distanceAb, VehicleWithPriceV3 activeVehicle)
        {
            if (distanceAb <= 0 || activeVehicle is null)
                return "0k";

            if (activeVehicle.Price >= 0 && activeVehicle.MaxPrice > 0 && activeVehicle.Price != activeVehicle.MaxPrice)
                return Utils.FormatMoneyByThousand(activeVehicle.Price) + " - " + Utils.FormatMoneyByThousand(activeVehicle.MaxPrice);

            return Utils.FormatMoneyByThousand(activeVehicle.Price);
        }

        private void TappedVehicleType(VehicleTypeModel obj)
        {
            // Formats with ConfirmProcess's static formatter rather than the local one, and shows
            // a new model copy as the active vehicle, carrying the same price data.
            var price = ConfirmProcess.FormatPriceByPromotionOfAllVehicle(ActiveBooked.DistanceAb, obj.WithPriceV3);
            ConfirmBookingProperty.ActiveVehicleTypeModel = new VehicleTypeModel(obj.Model)
            {
                PriceEstimate = new LabelLabelViewModel<string, string, double>()
                {
                    Text = price,
                },
                WithPriceV3 = obj.WithPriceV3
            };

            // The booking's vehicle type is the tapped model, not the copy built above.
            ActiveBooked.VehicleType = obj.Model;
        }

        /// <summary>
        /// Builds the payment method button and its selection popup for the enclosing view model.
        /// </summary>
        private class PaymentMethodProcess
        {
            private readonly ConfirmFragmentG7ViewModel _viewModel;

            private ActiveBookedStore ActiveBooked => _viewModel.ActiveBooked;
            private LabelViewModel<string, PaymentTypesItem> PaymentMethod => _viewModel.PaymentMethod;


            public PaymentMethodProcess(ConfirmFragmentG7ViewModel viewModel)
            {
                _viewModel = viewModel;
            }

            /// <summary>
            /// A booking already marked as non-cash is preselected from the order's stored method
            /// id and name; otherwise the button has no model and shows the generic payment label.
            /// </summary>
            public LabelViewModel<string, PaymentTypesItem> CreatePaymentMethodButton()
            {
                PaymentTypesItem item = null;
                if (ActiveBooked.IsPaymentNotCash)
                {
                    item = new PaymentTypesItem { PaymentType = (PaymentAppId)ActiveBooked.OrderTrip.PaymentMethod, PaymentName = ActiveBooked.OrderTrip.PaymentMethodName };
                }

                return new LabelViewModel<string, PaymentTypesItem>(ShowPaymentMethods, 500)
                {
                    Model = item,
                    Text = item?.PaymentName ?? Strings.PaymentMethod
                };
            }

            /// <summary>
            /// Asks the server for the payment methods of the user's phone and the booking's
            /// company, with 0 as the company when none is set. On error the popup still opens,
            /// offering only cash.
            /// </summary>
            private async void ShowPaymentMethods()
            {
                await new GetPaymentMethodController()
                    .IsWaiting()
                    .OnSubscribe(new GetPaymentMethodRequest
                    {
                        PhoneNumber = SessionStore.User.Phone,
                        CompanyId = ActiveBooked.Company?.CompanyKey ?? 0,
                        KeyConfig = "PAYMENT_METHOD"
                    })
                    .OnError(async (errorCode, response) => { ShowPaymentMethodPopup(null); })
                    .OnComplete(response => { ShowPaymentMethodPopup(response.PaymentTypes); });
            }

            /// <summary>
            /// Works on the list it is given, so server results get the cash entry inserted into
            /// them directly.
            /// </summary>
            private void ShowPaymentMethodPopup(List<PaymentTypesItem> paymentTypes = null)
            {
                paymentTypes ??= new List<PaymentTypesItem>();
                
                // Cash is added at the top only if the list lacks it, so the popup offers cash at
                // least once.
                if (paymentTypes.FirstOrDefault(item => item.PaymentType == PaymentAppId.Cash) == null)
                {
                    paymentTypes.Insert(0, new PaymentTypesItem
                    {
                        PaymentType = PaymentAppId.Cash,
                        PaymentName = Strings.CashPaymentMethod
                    });
                }
                
                // Only the entry whose payment type equals the current selection is marked
                // checked; with no selection none is.
                var source = paymentTypes.Select(paymentType => new PaymentMethodItem<PaymentTypesItem>
                {
                    Model = paymentType,
                    Key = (int)paymentType.PaymentType,
                    Name = paymentType.PaymentName,
                    Checked = PaymentMethod.Model != null && paymentType.PaymentType == PaymentMethod.Model.PaymentType
                }).ToObservableCollection();

                PaymentMethodPopup.Show(new RadioListParams<PaymentTypesItem>
                {
                    Title = Strings.PaymentMethod,
                    DataSource = source,
                    ItemClick = item =>
                    {
                        // Tapping the method that is already selected clears the choice and
                        // restores the placeholder text, so the popup works as a toggle.
                        if (PaymentMethod.Model != null && PaymentMethod.Model.PaymentType == item.Model.PaymentType)
                        {
                            PaymentMethod.Text = Strings.PaymentMethod;
                            PaymentMethod.Model = null;
                            return;
                        }

                        PaymentMethod.Text = item.Name;
                        PaymentMethod.Model = item.Model;
                    }
                });
            }
        }
    }
}
