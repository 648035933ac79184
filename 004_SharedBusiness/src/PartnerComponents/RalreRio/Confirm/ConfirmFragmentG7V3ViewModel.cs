/*
 * Drives a booking confirmation screen: it shows the pickup point, one or two destinations, a list
 * of vehicle types with fare ranges, a payment method picker and a book-for-other option, and then
 * sends the booking. The constructor builds the sub view models from ActiveBooked and the config.
 * SetContent then creates BookingConfirmProcess and ConfirmProcess, and the appear, back and
 * booking handlers depend on them. Each address change is written into ActiveBooked and then
 * CheckPriceAndSaleOffCode reprices; its callback calls UpdateVehicles, which rebuilds the vehicle
 * list from ActiveBooked.ChildPrices. Booking first runs route checks, then the nested
 * PaymentMethodV2Process validates payment, then BookingConfirmProcess.ActionBookCar runs, and
 * BeforeViewCar copies the payment choice into the order and the saved user option.
 */
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Components.MemberCard;
using Shared.Business.Components.Notification;
using Shared.Business.Components.Promotion;
using Shared.Business.Components.Search;
using Shared.Business.Config;
using Shared.Business.Form;
using Shared.Business.Models;
using Shared.Business.PartnerComponents.RalreRio.Confirm.BookForOther;
using Shared.Business.PartnerComponents.RalreRio.SearchAddressPage;
using Shared.Business.PartnerComponents.HnG7V2.Book;
using Shared.Business.PartnerComponents.JalbeTor2023.Book;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Business.Utilities;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Controller.User;
using Shared.Connect.Controller.Wallet;
using Shared.Connect.Model;
using Shared.Core.Constant;
using Shared.Core.Dependency;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Syncfusion.DataSource.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Colors = Shared.Business.Resources.Colors;
using Strings = Shared.Business.Resources.Strings;
using Styles = Shared.Core.Resources.Styles;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    public class ConfirmFragmentG7V3ViewModel : MainViewModel, IConfirmProcess, IBookingConfirmProcess
    {
        #region Properties
        /// <summary>
        /// Created in the constructor before PaymentMethod is assigned, since the button it builds
        /// becomes PaymentMethod.
        /// </summary>
        private readonly PaymentMethodV2Process _paymentMethodProcess;

        private SfListViewViewModel<VehicleTypeModel> _vehicleTypeVm;
        public SfListViewViewModel<VehicleTypeModel> VehicleTypeVm
        {
            get => _vehicleTypeVm;
            private set => SetProperty(ref _vehicleTypeVm, value);
        }

        private LabelViewModel<string, PaymentTypesItem> _paymentMethod;
        public LabelViewModel<string, PaymentTypesItem> PaymentMethod
        {
            get => _paymentMethod;
            private set => SetProperty(ref _paymentMethod, value);
        }

        private LabelViewModel<int> _utilitiesViewModel;
        public LabelViewModel<int> UtilitiesViewModel
        {
            get => _utilitiesViewModel;
            private set => SetProperty(ref _utilitiesViewModel, value);
        }

        /// <summary>
        /// Null until SetContent runs; OnAppearView, OnDisappearView, TapMyLocationExecute,
        /// BookingCar and OnBackButtonPressed all dereference it.
        /// </summary>
        ConfirmProcess _confirmProcess;
        private ConfirmFragmentParam Param { get; set; }
        private BookingConfirmProcess BookingConfirmProcess { get; set; }
        #endregion

        #region Properties
        public ConfirmFragmentProperty Property { get; set; }

        public ConfirmBookingFragmentProperty ConfirmBookingProperty { get; }

        public DelegateCommand CancelOtherUserCommand { get; set; }

        public DelegateCommand ShowPriceEstimateCommand { get; set; }

        public DelegateCommand ShowPriceByAppCommand { get; set; }

        /// <summary>
        /// Read once from the MODULE_ADD_DST_ADDRESS flag; when true, the first destination row's
        /// right button manages a second destination instead of reopening the search.
        /// </summary>
        private readonly bool _isConfigDstAddress2;

        private readonly ConfirmConfig _confirmConfig;

        #endregion

        #region Init

        public ConfirmFragmentG7V3ViewModel() : base()
        {
            _isConfigDstAddress2 = ConfigParam.GetBoolean("MODULE_ADD_DST_ADDRESS");
            _confirmConfig = ConfigParam.GetConfirmConfig();
            // The fixed-price-by-app button starts visible only when a valid destination already
            // exists and the confirm config allows fixed prices; ShowViewSToAddress updates it
            // after a destination is picked.
            Property = new ConfirmFragmentProperty
            {
                TapMyLocationCommand = new DelegateCommand(TapMyLocationExecute),
                BookingCarCommand = new DelegateCommand(BookingCar),
                BookingCarByApp = new ViewViewModel(BookingCarByAppExecute)
                {
                    IsVisible = ActiveBooked.IsValidDstAddress() && _confirmConfig.IsFixPrice,
                },
                SrcAddressVm = new AddressLayoutViewModel(ShowViewSFromAddress),
                DstAddressVm = InitToAddressVm(),
                DstAddressVm2 = InitToAddressVm2()
            }.InitVerticalPadding();

            // The promotion and call lambdas read ConfirmBookingProperty when tapped, not here, so
            // they can refer to the object still being built.
            ConfirmBookingProperty = new ConfirmBookingFragmentPropertyOfG7V2
            {
                PromotionViewModel = new PromotionViewModel(() => { ConfirmBookingProperty.TappedPromotion(BookingConfirmProcess); }),
                BookForOther = new ConfirmIconTextViewModel(BookForOtherExecute)
                {
                    IsVisible = _confirmConfig.IsOtherBook,
                    Text = Strings.BookForOther,
                },
                CallButton = new LabelViewModel(() => { ConfirmBookingProperty.CallCompany(NextFragment); }),
            }
            .InitVehicleType()
            .UpdatePromotion()
            .UpdateRouteNotification()
            .InitActiveVehicleTypeModel();

            // Must follow the ConfirmBookingProperty setup because it writes BookForOther's text
            // and selection; a stored other user without a phone is cleared here.
            UpdateBookForOther(ActiveBooked?.OtherUser);

            _paymentMethodProcess = new PaymentMethodV2Process(this);

            PaymentMethod = _paymentMethodProcess.CreatePaymentMethodButton();

            InitUtilities();

            // Created before UpdateVehicles, which assigns VehicleTypeVm.DataSet. ItemSize is the
            // device width less 16 divided by 2.5, so a 360 wide screen gives 344 / 2.5 = 137.6
            // per item.
            VehicleTypeVm = new SfListViewViewModel<VehicleTypeModel>(TappedVehicleType)
            {
                ItemSize = (Utils.DeviceWidth - 16) / 2.5,
            };

            UpdateVehicles();

            CancelOtherUserCommand = new DelegateCommand(CancelOtherUserExecute);
            ShowPriceEstimateCommand = new DelegateCommand(() => { ShowPriceEstimateExecute(false); });
            ShowPriceByAppCommand = new DelegateCommand(() => { ShowPriceEstimateExecute(true); });
        }

        /// <summary>
        /// Opens the fare detail modal for the chosen vehicle; the flag separates the
        /// fixed-price-by-app view from the normal estimate.
        /// </summary>
        private void ShowPriceEstimateExecute(bool isFixedByApp)
        {
            PageMap.ShowPaymentPriceModal(ConfirmBookingProperty.ActiveVehicleTypeModel, SessionStore.ActiveBooked, isFixedByApp);
        }

        private void CancelOtherUserExecute()
        {
            // Does nothing unless the book-for-other option is selected and an other user is
            // stored.
            if (!ConfirmBookingProperty.BookForOther.IsSelected || ActiveBooked.OtherUser is null)
            {
                return;
            }

            PairDialog.Get()
                .SetTitle(Strings.CancelBookForOtherInfo)
                .SetMessage(Strings.CancelBookForOtherConfirm)
                .SetCancelAction(_ => PageMap.Back())
                .SetAcceptAction(_ => ResetBookForOther())
                .ShowAsync();
        }

        /// <summary>
        /// Kept so OnBackButtonPressed can pass it to NextFragment.OnBackPressedConfirmFragment.
        /// </summary>
        public void UpdateParam(ConfirmFragmentParam param)
        {
            Param = param;
        }

        private AddressLayoutViewModel InitToAddressVm()
        {
            // By default the row and its right command both open the first destination search, and
            // the right side starts hidden.
            var vm = new AddressLayoutViewModel(ShowViewSToAddress)
            {
                IsVisibleRight = false,
                LeftIcon = "\uF3C5",
                RightIcon = "\uF002",
                RightCommand = new DelegateCommand(ShowViewSToAddress),
                LeftIconOver = string.Empty
            };
            // With the second-destination module on, the right button gets a different icon and
            // routes through TapRightDstAddressExecute, which repricing follows via ReloadAddress.
            if (_isConfigDstAddress2)
            {
                vm.RightIcon = "\uF067";
                vm.RightCommand = new DelegateCommand(() => { TapRightDstAddressExecute(MapManager, ActiveBooked, ReloadAddress); });
            }

            return vm;
        }

        /// <summary>
        /// Async void wrapper so the pricing task can be passed as a plain Action callback.
        /// </summary>
        private async void ReloadAddress()
        {
            await CheckPriceAndSaleOffCode();
        }

        /// <summary>
        /// Picks one of three actions. If a second destination is set and is not the origin, it is
        /// swapped with the first. If the first destination is missing or is the origin, the first
        /// destination search opens. Otherwise the second destination search opens.
        /// </summary>
        private void TapRightDstAddressExecute(MapManager manager, ActiveBookedStore activeBooked, Action action)
        {
            if (!_isConfigDstAddress2)
            {
                ShowViewSToAddress();
                return;
            }

            if (activeBooked.DstAddress2 != null && !activeBooked.DstAddress2.IsOrigin())
            {
                Property.SwapAddress1ToAddress2(manager, activeBooked, action);
            }
            else if (activeBooked.DstAddress is null || activeBooked.DstAddress.IsOrigin())
            {
                ShowViewSToAddress();
            }
            else
            {
                ShowViewSToAddress2();
            }
        }

        private AddressLayoutViewModel InitToAddressVm2()
        {
            // Tapping the second destination row opens its search through Property, and prices are
            // checked again after the pick.
            var vm = new AddressLayoutViewModel(() =>
            {
                Property.ShowSearchDstAddress2(MapManager, ActiveBooked, async () => { await CheckPriceAndSaleOffCode(); });
            })
            {
                RightCommand = new DelegateCommand(() =>
                {
                    // Removal reprices first and then hides the row, so the row stays visible
                    // while the check runs.
                    Property.RemoveDstAddress2Execute(MapManager, ActiveBooked, async () =>
                    {
                        await CheckPriceAndSaleOffCode();
                        Property.DstAddressVm2.IsVisible = false;
                    });
                }),
                IsVisible = false
            };
            return vm;
        }

        private void InitUtilities()
        {
            UtilitiesViewModel = new LabelViewModel<int>(ShowUtilitiesPage)
            {
                TextColor = Colors.JalbeTorColorGray,
            };
        }

        /// <summary>
        /// Closes the keyboard before pushing the modal; a note accepted there is stored as
        /// ActiveBooked.Comment.
        /// </summary>
        private async void ShowUtilitiesPage()
        {
            NativeHelperService.Current.CloseKeyboard();
            await PageMap.Navigation.PushModalAsync(new BookingUtilitiesModal(new BookingUtilitiesParam
            {
                AcceptNote = s => { ActiveBooked.Comment = s; },
            }));
        }

        /// <summary>
        /// BookingConfirmProcess is created before ConfirmProcess, and both take the page view
        /// model. ConfirmProcess.Start runs only after the back header is set.
        /// </summary>
        protected override void SetContent()
        {
            BookingConfirmProcess = new BookingConfirmProcess(BookingPageViewModel, this);
            BookingPageViewModel.Header.SetBackHeader();
            _confirmProcess = new ConfirmProcess(BookingPageViewModel, this);
            _confirmProcess.Start();

            BookingUtils.ShowNoCarPopupCallPhone(BookingPageViewModel);
        }
        #endregion

        #region Event
        public override void OnAppearView()
        {
            _confirmProcess.OnAppearView();
            // Back from the promotion page: each vehicle shows the fare the check gave.
            UpdateVehicles();
        }
        /// <summary>
        /// Also depends on SetContent having created _confirmProcess.
        /// </summary>
        public override void OnDisappearView() => _confirmProcess.OnDisappearView();

        /// <summary>
        /// The map's bottom padding follows the panel height, so map framing stays above the panel.
        /// </summary>
        protected override void SizeChanged(double width, double height)
        {
            MapManager.SetPaddingMap(new Thickness(0, 0, 0, height));
        }

        private void TapMyLocationExecute()
        {
            _confirmProcess.ActionLocationBtn();
        }

        #endregion

        #region ActionFormAddress
        /// <summary>
        /// After the search page stores the new pickup, this updates the label, start marker and
        /// camera, moves the route start and reprices.
        /// </summary>
        private void ShowViewSFromAddress()
        {
            SearchFromAddress(async address =>
            {
                Property.SetFromAddressText(string.Format(Strings.SrcAddressDisplay, UiUtils.UpdateAddress(address)));
                MapManager.DrawStartMarker(ActiveBooked.SrcAddress);
                MapManager.MoveCenterCamera(ActiveBooked.SrcAddress);
                ActiveBooked.UpdateRouteBySourceAdd(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng);
                await CheckPriceAndSaleOffCode();
            });
        }

        /// <summary>
        /// The fixed-price-by-app button is reset only after pricing finishes, and now depends only
        /// on the config.
        /// </summary>
        private void ShowViewSToAddress()
        {
            SearchToAddress(async address =>
            {
                Property.SetDstAddressTextAndRightIcon(UiUtils.UpdateAddress(address));
                MapManager.DrawEndMarker(ActiveBooked.DstAddress, address.Name, Property.DstAddressVm.Marker);
                await CheckPriceAndSaleOffCode();
                Property.BookingCarByApp.IsVisible = _confirmConfig.IsFixPrice;
            });
        }

        /// <summary>
        /// With no current pickup, the search page centres on the session's current coordinates,
        /// converted to float.
        /// </summary>
        private void SearchFromAddress(Action<BaAddress> action = null)
        {
            PageMap.Next(new SearchAddressPageG7(new SearchAddressPageParams
            {
                CurrentAddress = ActiveBooked.SrcAddress,
                DefaultAddress = new Address
                {
                    Lat = SessionStore.CurrentLat.Float(),
                    Lng = SessionStore.CurrentLng.Float()
                },
                Source = SourceSearch.From,
                Back = PageMap.Back,
                HandleAddress = (address, textSearch) =>
                {
                    // Stored before the callback runs, so the callback and anything it calls read
                    // the new pickup from ActiveBooked.
                    ActiveBooked.SrcAddress = address;
                    action?.Invoke(ActiveBooked.SrcAddress);
                }
            }));
        }

        /// <summary>
        /// The destination search defaults to the pickup point.
        /// </summary>
        private void SearchToAddress(Action<BaAddress> action = null)
        {
            PageMap.Next(new SearchAddressPageG7(new SearchAddressPageParams
            {
                CurrentAddress = ActiveBooked.DstAddress,
                DefaultAddress = ActiveBooked.SrcAddress,
                Source = SourceSearch.To,
                Back = PageMap.Back,
                HandleAddress = (address, textSearch) =>
                {
                    // Same order as for the pickup: store first, then call back.
                    ActiveBooked.DstAddress = address;
                    action?.Invoke(ActiveBooked.DstAddress);
                }
            }));
        }

        /// <summary>
        /// Same as SearchToAddress but reads and writes DstAddress2; this search also uses
        /// SourceSearch.To.
        /// </summary>
        private void SearchToAddress2(Action<BaAddress> action = null)
        {
            PageMap.Next(new SearchAddressPageG7(new SearchAddressPageParams
            {
                CurrentAddress = ActiveBooked.DstAddress2,
                DefaultAddress = ActiveBooked.SrcAddress,
                Source = SourceSearch.To,
                Back = PageMap.Back,
                HandleAddress = (address, textSearch) =>
                {
                    ActiveBooked.DstAddress2 = address;
                    action?.Invoke(ActiveBooked.DstAddress2);
                }
            }));
        }

        /// <summary>
        /// Updates the second destination label and its own end marker, then reprices.
        /// </summary>
        private void ShowViewSToAddress2()
        {
            SearchToAddress2(async address =>
            {
                Property.SetDstAddress2TextAndRightIcon(UiUtils.UpdateAddress(address));
                MapManager.DrawEndMarker2(ActiveBooked.DstAddress2, address.Name);
                await CheckPriceAndSaleOffCode();
            });
        }

        #endregion

        #region ActionBookCar

        private void BookingCar()
        {
            // Pickup and the first destination count as the same route when
            // MapUtils.IsBetweenLatLng holds. If a second destination is set, the message says the
            // first stop equals the start point.
            if (ActiveBooked.IsValidDstAddress() && MapUtils.IsBetweenLatLng(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng, ActiveBooked.DstAddress.Lat, ActiveBooked.DstAddress.Lng))
            {
                if (ActiveBooked.DstAddress2?.IsEmpty() == false)
                {
                    Toast.Show(Strings.FirstDestinationIsTheSameAsStartPoint);
                    return;
                }

                Toast.Show(Strings.ErrorSameRoute);
                return;
            }

            // A second check rejects two destinations that MapUtils.IsBetweenLatLng treats as the
            // same point.
            if (ActiveBooked.IsValidDstAddress() && ActiveBooked.IsValidDstAddress2() && MapUtils.IsBetweenLatLng(ActiveBooked.DstAddress.Lat, ActiveBooked.DstAddress.Lng, ActiveBooked.DstAddress2.Lat, ActiveBooked.DstAddress2.Lng))
            {
                Toast.Show(Strings.ErrorSameRoute2);
                return;
            }

            // The shown validation path passes only true, and only when it reaches a result; if
            // the dialog is closed, booking stops here with no message.
            _paymentMethodProcess.ValidatePaymentMethod(isValid =>
            {
                if (isValid)
                {
                    // Live nearby-car updates stop before the booking request is sent.
                    _confirmProcess.StopNearCarRealtime();

                    BookingConfirmProcess.ActionBookCar(BeforeViewCar);
                }
            });
        }

        /// <summary>
        /// The trip type is set before BookingCar runs its checks, so it stays set on ActiveBooked
        /// even if a check stops the booking.
        /// </summary>
        private void BookingCarByAppExecute()
        {
            ActiveBooked.BookTripType = BookTripType.FIXED_PRICE_APP;
            BookingCar();
        }

        /// <summary>
        /// Callback from ActionBookCar. NoPrice triggers a fresh price check with different flags
        /// and no vehicle refresh, and ends the method. SameDirection clears the priority and then
        /// goes on.
        /// </summary>
        private async void BeforeViewCar(ActionBookCarEnum e)
        {
            if (e == ActionBookCarEnum.NoPrice)
            {
                await BookingConfirmProcess.CheckPriceAndSaleOffCode(PromotionActionType.None, false, null, false);
                return;
            }

            if (e == ActionBookCarEnum.SameDirection)
            {
                ActiveBooked.Priority = Priority.None;
            }

            if (PaymentMethod.Model != null)
            {
                // The order object is created when absent, so payment fields always have a target;
                // the payment is always marked as the in-side group.
                ActiveBooked.OrderTrip ??= new OrderTrip();
                ActiveBooked.OrderTrip.PaymentMethod = (int)PaymentMethod.Model.PaymentType;
                ActiveBooked.OrderTrip.PaymentMethodName = PaymentMethod.Model.PaymentName;
                ActiveBooked.OrderTrip.PaymentGroupType = PaymentGroupTypeEnum.InSide;
            }

            if (PaymentMethod.Model != null)
            {
                var option = SessionStore.User.UserOption;
                // Here && binds before ||. With no saved option, the choice is saved only if its
                // type is above 0. With a saved option, it is saved only when the type differs.
                // For example, saved type 3 and chosen type 5 overwrite the option; saved 3 and
                // chosen 3 skip the write.
                if (option is null && (int)PaymentMethod.Model.PaymentType > 0 || option != null && (int)PaymentMethod.Model.PaymentType != option.PaymentType)
                {
                    SessionStore.User.UserOption = new UserOption
                    {
                        PaymentType = (int)PaymentMethod.Model.PaymentType,
                        PaymentName = PaymentMethod.Model.PaymentName
                    };
                    UserDao.Update(SessionStore.User);
                }
            }
            else if (SessionStore.User.UserOption != null && SessionStore.User.UserOption.PaymentType > 0)
            {
                SessionStore.User.UserOption = null;
                UserDao.Update(SessionStore.User);
            }
        }
        #endregion
        #region Event
        public override Boolean OnBackButtonPressed()
        {
            // An open popup absorbs the back press: only the top popup is closed, and the order
            // and live car updates are left as they are.
            if (PopupNavigation.Instance.PopupStack.Any())
            {
                PopupNavigation.Instance.PopAsync();
                return false;
            }

            // The order is reset and live car updates stop before control passes to NextFragment,
            // which decides the result with the stored Param.
            ActiveBooked.ResetOrderTrip();
            _confirmProcess.StopNearCarRealtime();

            return NextFragment.OnBackPressedConfirmFragment(ActiveBooked, Param);
        }
        #endregion

        #region PromotionActionBase
        public void ShowDirections(Action<Boolean> callback = null)
        {
            var actionType = PromotionActionType.None;
            // Cancel is sent only when a promotion store exists, its code is empty and the
            // promotion was marked canceled; every other case sends None.
            if (ActiveBooked.PromotionStore != null && string.IsNullOrEmpty(ActiveBooked.PromotionStore.Code)
                                                    && ActiveBooked.IsPromotionCanceled)
            {
                actionType = PromotionActionType.Cancel;
            }

            BookingConfirmProcess.ShowDirections(b =>
            {
                // The vehicle list is rebuilt before the caller's callback, so the list already
                // shows the new prices when the caller continues.
                UpdateVehicles();
                callback?.Invoke(b);
            }, actionType);
        }

        public void RemoveDirections() => BookingConfirmProcess.RemoveDirections();

        /// <summary>
        /// Shared by all address and removal handlers. Unlike BeforeViewCar's call, it passes true
        /// for both flags and refreshes the vehicle list when done.
        /// </summary>
        private async Task CheckPriceAndSaleOffCode() => await BookingConfirmProcess.CheckPriceAndSaleOffCode(PromotionActionType.None, true, _ => { UpdateVehicles(); }, true);
        #endregion

        private void UpdateVehicles()
        {
            // With no vehicle types on the route, the current list is left unchanged rather than
            // cleared.
            var listVehicle = SessionStore.ActiveBooked.Route?.VehicleTypes;
            if (listVehicle is null || listVehicle.Count == 0)
            {
                return;
            }

            // With no child prices, every vehicle is listed with empty price text and no price
            // data.
            if (ActiveBooked.ChildPrices.Empty())
            {
                VehicleTypeVm.DataSet = listVehicle.Select(type => new VehicleTypeModel(type)
                {
                    PriceEstimate = new LabelLabelViewModel<string, string, double>(null)
                    {
                        Text = string.Empty,
                    },
                }).ToObservableCollection();
                return;
            }

            VehicleTypeVm.DataSet = listVehicle.Select(vehicle =>
            {
                // Prices are matched by CarType against VehicleId; a vehicle with no match gets
                // null, and both formatters then return empty text.
                var priceEstimate = ActiveBooked.ChildPrices.Find(item => item.CarType == vehicle.VehicleId);
                var priceText = FormatPriceByPromotionOfAllVehicle(ActiveBooked.DistanceAb, priceEstimate);
                return new VehicleTypeModel(vehicle)
                {
                    PriceEstimate = new LabelLabelViewModel<string, string, double>(null)
                    {
                        Text = priceText,
                    },
                    WithPriceV3 = priceEstimate,
                    OriginPrice = FormatOriginalPrice(priceEstimate),
                };
            })
            .ToObservableCollection();
        }

        /// <summary>
        /// Returns the driver range only when it differs from the shown price. Price = DriverPrice
        /// = 50000 and MaxPrice = DriverMaxPrice = 70000 give empty text. DriverPrice 60000 with
        /// Price 50000 gives FormatMinMaxMoney(60000, DriverMaxPrice).
        /// </summary>
        private static string FormatOriginalPrice(VehicleWithPriceV3 withPrice)
        {
            if (withPrice is null)
            {
                return string.Empty;
            }

            if (withPrice.DriverPrice == withPrice.Price && withPrice.MaxPrice == withPrice.DriverMaxPrice)
            {
                return string.Empty;
            }
            return FormatMinMaxMoney(withPrice.DriverPrice, withPrice.DriverMaxPrice);
        }

        /// <summary>
        /// Empty for a zero or negative distance, a missing price, or all four amounts at 0. If
        /// only the driver amounts are set, Price 0 and MaxPrice 0 still format as a single 0.
        /// </summary>
        private static string FormatPriceByPromotionOfAllVehicle(Int32 distanceAb, VehicleWithPriceV3 activeVehicle)
        {
            if (distanceAb <= 0 || activeVehicle is null)
            {
                return string.Empty;
            }

            if (activeVehicle.Price == 0 && activeVehicle.MaxPrice == 0 && activeVehicle.DriverPrice == 0 && activeVehicle.DriverMaxPrice == 0)
            {
                return string.Empty;
            }

            return FormatMinMaxMoney(activeVehicle.Price, activeVehicle.MaxPrice);
        }

        /// <summary>
        /// A range is shown only when min is at least 0, max is above 0 and they differ. (50000,
        /// 70000) gives a range; (50000, 50000) and (50000, 0) give only 50000, and so does any
        /// negative min.
        /// </summary>
        private static String FormatMinMaxMoney(Int32 min, Int32 max)
        {
            return min >= 0 && max > 0 && min != max
                ? $"{Utils.FormatMoneyByThousand(min)} - {Utils.FormatMoneyByThousand(max)}"
                : $"{Utils.FormatMoneyByThousand(min)}";
        }

        /// <summary>
        /// Uses ConfirmProcess's static formatter of the same name rather than this class's. The
        /// new active model copies the price data but not OriginPrice.
        /// </summary>
        private void TappedVehicleType(VehicleTypeModel obj)
        {
            var priceText = ConfirmProcess.FormatPriceByPromotionOfAllVehicle(ActiveBooked.DistanceAb, obj.WithPriceV3);
            ConfirmBookingProperty.ActiveVehicleTypeModel = new VehicleTypeModel(obj.Model)
            {
                PriceEstimate = new LabelLabelViewModel<string, string, double>(null)
                {
                    Text = priceText
                },
                WithPriceV3 = obj.WithPriceV3
            };
            // The vehicle is stored on ActiveBooked after the displayed active model is set.
            ActiveBooked.VehicleType = obj.Model;
        }

        private async void BookForOtherExecute()
        {
            // The checkbox starts checked when the current payment is CARD_VIB. Cancel clears the
            // other user, while Accept stores the user, updates the label and sets the payment to
            // match the user's card flag before going back.
            PageMap.Next(new BookForOtherPageG7(new BookForOtherParamG7
            {
                IsEditable = true,
                IsChecked = PaymentMethod.Model?.PaymentType == PaymentAppId.CARD_VIB,
                Model = ActiveBooked.OtherUser,
                CancelAction = ResetBookForOther,
                AcceptAction = user =>
                {
                    ActiveBooked.OtherUser = user;
                    UpdateBookForOther(user);
                    UpdatePaymentMethod(user.IsPayWithCard);
                    PageMap.Back();
                }
            }));
        }

        /// <summary>
        /// Card payers get CARD_VIB and everyone else gets NONE. IsSelected and
        /// ActiveBooked.SetPaymentMethod are not touched, so ValidatePaymentMethod still checks a
        /// card choice against the server unless an earlier popup pick set IsSelected.
        /// </summary>
        private void UpdatePaymentMethod(Boolean isPayWithCard)
        {
            PaymentTypesItem model;
            if (isPayWithCard)
            {
                model = new PaymentTypesItem
                {
                    PaymentType = PaymentAppId.CARD_VIB,
                    PaymentName = Strings.PaymentMethodCardG7
                };
            }
            else
            {
                model = new PaymentTypesItem
                {
                    PaymentType = PaymentAppId.NONE,
                    PaymentName = Strings.BookPaymentTitle
                };
            }

            PaymentMethod.Model = model;
            PaymentMethod.Text = model.PaymentName;
        }

        private void UpdateBookForOther(User model)
        {
            // A null user or an empty phone counts as no other user and resets the option.
            if (string.IsNullOrEmpty(model?.Phone))
            {
                ResetBookForOther();
                return;
            }

            // The label shows the name when present, otherwise the phone.
            ConfirmBookingProperty.BookForOther.Text = !string.IsNullOrEmpty(model.Name) ? model.Name : model.Phone;
            ConfirmBookingProperty.BookForOther.IsSelected = true;
        }

        /// <summary>
        /// Clears the stored other user and returns the option to its default label, unselected.
        /// </summary>
        private void ResetBookForOther()
        {
            ActiveBooked.ResetOtherUser();
            ConfirmBookingProperty.BookForOther.Text = Strings.BookForOther;
            ConfirmBookingProperty.BookForOther.IsSelected = false;
        }

        /// <summary>
        /// Handles payment for the outer view model. Its properties read the outer ActiveBooked and
        /// PaymentMethod on every access, so it sees PaymentMethod once the constructor assigns it.
        /// </summary>
        private class PaymentMethodV2Process
        {
            private readonly ConfirmFragmentG7V3ViewModel _viewModel;

            private ActiveBookedStore ActiveBooked => _viewModel.ActiveBooked;
            private LabelViewModel<string, PaymentTypesItem> PaymentMethod => _viewModel.PaymentMethod;

            public PaymentMethodV2Process(ConfirmFragmentG7V3ViewModel viewModel)
            {
                _viewModel = viewModel;
            }

            /// <summary>
            /// Chooses the starting method in order: a non-cash payment already on the order, then
            /// a saved user option with a type above 0, then none with the generic label.
            /// </summary>
            public LabelViewModel<String, PaymentTypesItem> CreatePaymentMethodButton()
            {
                PaymentTypesItem methodCurrent = null;
                if (ActiveBooked.IsPaymentNotCash)
                {
                    methodCurrent = new PaymentTypesItem
                    {
                        PaymentType = (PaymentAppId)ActiveBooked.OrderTrip.PaymentMethod,
                        PaymentName = ActiveBooked.OrderTrip.PaymentMethodName,
                    };
                }
                else if (SessionStore.User.UserOption is not null && SessionStore.User.UserOption.PaymentType > 0)
                {
                    methodCurrent = new PaymentTypesItem
                    {
                        PaymentType = (PaymentAppId)SessionStore.User.UserOption.PaymentType,
                        PaymentName = SessionStore.User.UserOption.PaymentName
                    };
                }

                return new LabelViewModel<String, PaymentTypesItem>(ShowPaymentMethods)
                {
                    Model = methodCurrent,
                    Text = methodCurrent?.PaymentName ?? Strings.PaymentMethod
                };
            }

            /// <summary>
            /// Loads the allowed methods for the user's phone and company, with company key 0 when
            /// no company is set. On error the popup still opens, offering cash only.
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
                    .OnError(async (i, response) =>
                    {
                        ShowPaymentMethodPopup();
                    })
                    .OnComplete(response => ShowPaymentMethodPopup(response.PaymentTypes));
            }

            private void ShowPaymentMethodPopup(List<PaymentTypesItem> paymentTypes = null)
            {
                // A null list becomes empty, so the popup always has at least the cash entry.
                paymentTypes ??= new();

                // Cash is added at the top only when the list has no NONE entry, so a server-sent
                // NONE keeps its own name and position.
                if (paymentTypes.FirstOrDefault(item => item.PaymentType == PaymentAppId.NONE) is null)
                {
                    paymentTypes.Insert(0, new PaymentTypesItem
                    {
                        PaymentType = PaymentAppId.NONE,
                        PaymentName = Strings.CashPaymentMethod
                    });
                }

                // Only the entry matching the current method is checked; the icon is null for
                // types missing from PaidTypeMap.
                var objects = paymentTypes.Select(paymentType => new PaymentMethodItem<PaymentTypesItem>
                {
                    Model = paymentType,
                    Key = (int)paymentType.PaymentType,
                    Name = paymentType.PaymentName,
                    Icon = PaymentUtils.PaidTypeMap.TryGet(paymentType.PaymentType)?.IconName,
                    Checked = PaymentMethod.Model != null && paymentType.PaymentType == PaymentMethod.Model.PaymentType,
                }).ToObservableCollection();

                PaymentMethodPopup.Show(new RadioListParams<PaymentTypesItem>
                {
                    Title = Strings.PaymentMethod,
                    DataSource = objects,
                    ItemClick = item =>
                    {
                        // Picking the method already chosen changes nothing.
                        if (PaymentMethod.Model != null && PaymentMethod.Model.PaymentType == item.Model.PaymentType)
                        {
                            return;
                        }

                        PaymentMethod.Text = item.Name;
                        // IsSelected marks a choice made from the server list, which lets
                        // ValidatePaymentMethod skip its server check.
                        PaymentMethod.IsSelected = true;
                        PaymentMethod.Model = item.Model;
                        ActiveBooked.SetPaymentMethod(item.Model);

                        if (ActiveBooked.OtherUser is not null)
                        {
                            // Keeps the other user's card flag in step with the new method, true
                            // only for CARD_VIB.
                            ActiveBooked.OtherUser.IsPayWithCard = PaymentMethod.Model?.PaymentType == PaymentAppId.CARD_VIB;
                        }
                    }
                });
            }

            /// <summary>
            /// No method, NONE, or a method picked from the popup goes straight to the card check.
            /// Any other method, such as one restored from the order or the saved option, must
            /// appear in a fresh server list first. A failed request or a missing type opens the
            /// change dialog.
            /// </summary>
            public async void ValidatePaymentMethod(Action<Boolean> action)
            {
                if (_viewModel.PaymentMethod?.Model == null
                    || _viewModel.PaymentMethod.Model.PaymentType == PaymentAppId.NONE
                    || _viewModel.PaymentMethod.IsSelected)
                {
                    ValidateUserCard(action);
                    return;
                }

                await new GetPaymentMethodController()
                    .IsWaiting()
                    .OnSubscribe(new GetPaymentMethodRequest
                    {
                        PhoneNumber = SessionStore.User.Phone,
                        CompanyId = ActiveBooked.Company?.CompanyKey ?? 0,
                        KeyConfig = "PAYMENT_METHOD"
                    })
                    .OnError((i, response) => { ShowChangePaymentMethodDialog(Strings.UnavailablePaymentMethod, action); })
                    .OnComplete(response =>
                    {
                        if (response.PaymentTypes.Any(item => item.PaymentType == _viewModel.PaymentMethod.Model.PaymentType))
                        {
                            ValidateUserCard(action);
                        }
                        else
                        {
                            ShowChangePaymentMethodDialog(Strings.UnavailablePaymentMethod, action);
                        }
                    });
            }

            /// <summary>
            /// Only CARD_VIB and CARD_TECOM need a member card check; every other case, including
            /// no method, continues at once with true.
            /// </summary>
            private async void ValidateUserCard(Action<Boolean> action)
            {
                if (_viewModel.PaymentMethod?.Model != null)
                {
                    if (PaymentMethod.Model.PaymentType == PaymentAppId.CARD_VIB || PaymentMethod.Model.PaymentType == PaymentAppId.CARD_TECOM)
                    {
                        var response = await BookingUtils.GetMemberCard(false);
                        var textDisplay = Strings.MemberCardNotSuitable;
                        // No card response is treated as not suitable, with the default message
                        // plus the cash hint.
                        if (response is null)
                        {
                            ShowChangePaymentMethodDialog(textDisplay + Strings.ChangeToCashPaymentHint, action);
                            return;
                        }

                        if (response.Status == CardPaymentStatus.Suitable)
                        {
                            action?.Invoke(true);
                        }
                        else
                        {
                            // The message for a status comes from MapCardPaymentStatus, falling
                            // back to the default when the status has no entry.
                            textDisplay = MemberCardUtils.MapCardPaymentStatus.TryGet(response.Status) ?? Strings.MemberCardNotSuitable;
                            ShowChangePaymentMethodDialog(textDisplay + Strings.ChangeToCashPaymentHint, action);
                        }
                    }
                    else
                    {
                        action?.Invoke(true);
                    }
                }
                else
                {
                    action?.Invoke(true);
                }
            }

            /// <summary>
            /// Accepting clears the method to the placeholder, sets the order's payment to NONE
            /// with an empty name, and continues booking with true, so the trip is sent without the
            /// rejected method. Closing sets no action, so the callback is never invoked and
            /// booking stops.
            /// </summary>
            private void ShowChangePaymentMethodDialog(String textDisplay, Action<Boolean> action)
            {
                PairDialog.Get()
                    .SetMessage(textDisplay)
                    .SetAcceptAction(popup =>
                    {
                        PaymentMethod.Text = Strings.PaymentMethod;
                        PaymentMethod.Model = null;
                        if (ActiveBooked.OrderTrip != null)
                        {
                            ActiveBooked.OrderTrip.PaymentMethod = (int)PaymentAppId.NONE;
                            ActiveBooked.OrderTrip.PaymentMethodName = String.Empty;
                        }

                        // The person booked for no longer pays by card either.
                        if (ActiveBooked.OtherUser is not null)
                        {
                            ActiveBooked.OtherUser.IsPayWithCard = false;
                        }

                        action?.Invoke(true);
                    })
                    .SetAcceptLabel(Strings.BtnNext)
                    .SetAcceptStyle(Styles.StDialogActiveButtonIos)
                    .SetCancelLabel(Strings.BtnClose)
                    .ShowAsync();
            }
        }
    }
}
