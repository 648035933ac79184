/*
 * Drives the home booking screen, where taps on the pickup, the destination, a favourite address
 * or a route tile all lead to the pickup confirmation page and then to the view-car step. The
 * constructor builds the header, the promotion and favourite-address properties and two helper
 * processes. SetContent then creates BookingConfirmProcess, loads favourites, reloads route tiles
 * and fetches the promotion count in the background. The nested helpers read and overwrite the
 * shared ActiveBooked booking state. Most paths end in ShowConfirmAddress, whose callback either
 * runs an action supplied by the caller or stores the address in history and opens the confirm
 * fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Shared.Business.Components.Dashboard;
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.Book.HowRoute;
using Shared.Business.Components.Home.Book.Reload;
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.HighlightLocation;
using Shared.Business.Components.Limousine;
using Shared.Business.Components.Search;
using Shared.Business.Config;
using Shared.Business.Form;
using Shared.Business.Models;
using Shared.Business.Models.Extender;
using Shared.Business.PartnerComponents.RalreRio.SearchAddressPage;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Constant;
using Shared.Business.Storage.Dao;
using Shared.Business.Storage.Preference;
using Shared.Business.Utilities;
using Shared.Connect.Constant;
using Shared.Connect.Controller;
using Shared.Connect.Controller.OrderTrip;
using Shared.Core.Binary;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.Log;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Syncfusion.DataSource.Extensions;

namespace Shared.Business.PartnerComponents.RalreRio.Booking
{
    /// <summary>
    /// Overrides the base booking fragment's hooks so that every booking action passes through the
    /// pickup confirmation page, with route tiles and favourite addresses shown in place of the
    /// usual footer.
    /// </summary>
    public class BookingFragmentG7V3ViewModel : BookingFragmentViewModel, IBookingConfirmProcess
    {
        /// <summary>
        /// Reads RoutesList back through this view model, so RoutesList must be assigned before
        /// ReloadRoute or UpdateRouteWhenOutRegion runs.
        /// </summary>
        private readonly BookingConfirmOfG7V3RouteProcess _routeProcess;
        /// <summary>
        /// Reads FavouriteAddressVm back through this view model, so that property must be assigned
        /// before OnCreateView or OnAppearView fills it.
        /// </summary>
        private readonly FavouriteAddressProcess _favouriteAddressProcess;

        /// <summary>
        /// Holds the PromotionViewModel whose badge GetSaleOffNumber updates and whose tap runs
        /// TappedPromotion.
        /// </summary>
        public ConfirmBookingFragmentProperty ConfirmBookingProperty { get; set; }

        /// <summary>
        /// Created in SetContent, so it is null until then; TappedPromotion passes it on.
        /// </summary>
        public BookingConfirmProcess BookingConfirmProcess { get; set; }

        /// <summary>
        /// Header state for this screen: the favourite and account commands, the logo and the
        /// avatar.
        /// </summary>
        public BookingConfirmOfG7V3Property SelfProperty { get; set; }

        private BindableLayoutViewViewModel<RoutesModel> _routesList;

        public BindableLayoutViewViewModel<RoutesModel> RoutesList
        {
            get => _routesList;
            set => SetProperty(ref this._routesList, value);
        }

        private SfListViewViewModel<FavoriteAddressModel> _favouriteAddressVm;

        public SfListViewViewModel<FavoriteAddressModel> FavouriteAddressVm
        {
            get => _favouriteAddressVm;
            set => SetProperty(ref this._favouriteAddressVm, value);
        }


        public BookingFragmentG7V3ViewModel() : base()
        {
            // Every new instance starts with no destination, so a destination left over from an
            // earlier booking is not shown.
            ActiveBooked.ResetDstAddress();

            // The favourite lambda reads ActiveBooked.SrcAddress when tapped, not when
            // constructed, so it always uses the current pickup.
            SelfProperty = new BookingConfirmOfG7V3Property
            {
                FavoriteLocationCommand = new DelegateCommand(() => TappedFavouritePage(ActiveBooked.SrcAddress), 500),
                AccountCommand = new DelegateCommand(TappedAccount, 500),
            }.InitVerticalPadding();
            InitConfirmBookingProperty();

            SelfProperty.LogoViewModel = Constants.DashboardLogo;

            // The avatar opens the account edit page, while AccountCommand opens the account
            // detail page.
            SelfProperty.AvatarViewModel = new AvatarViewModel(() =>
            {
                PageMap.NavigationNextPage.ShowAccountEditPage();
            }, 500);
            // Each helper returns the view model it fills, and the result is stored on this
            // instance so the helper can reach it later through the property.
            _routeProcess = new BookingConfirmOfG7V3RouteProcess(this);
            RoutesList = _routeProcess.CreateRoutesList();

            _favouriteAddressProcess = new FavouriteAddressProcess(this);
            FavouriteAddressVm = _favouriteAddressProcess.CreateViewModel();
        }

        protected override void InitBookingByRoute()
        {
            // The route booking button is copied into Property so the visible booking button runs
            // the nested BookingTrip.
            BookingByRoute = new BookingNowFragmentByRouteOfG7V3(this);
            Property.BookingButton = BookingByRoute.BookingButton;
        }

        protected override BookingFragmentProcessNone InitBookingFragmentProcessStartLoaded()
        {
            // Also used by InitBookingFragmentNavigate when the navigation flags ask for a normal
            // start.
            return new BookingFragmentProcessStartLoadedG7V3(this);
        }

        /// <summary>
        /// Forwards to ShowConfirmAddress. This private method is separate from
        /// BookingProcess.ShowConfirmFragment, which the default handler calls.
        /// </summary>
        private void ShowConfirmFragment(Action<BaAddress, string> handleAddress = null)
        {
            ShowConfirmAddress(handleAddress);
        }

        /**
         * Xác nhận khi đặt tại pivot map
         */
        private void ShowConfirmAddress(Action<BaAddress, string> handleAddress = null)
        {
            // When handleAddress is given, the history insert and
            // BookingProcess.ShowConfirmFragment are skipped and the caller decides what follows.
            // BookingTrip, for example, passes a handler that runs ActionBookNow.
            var arg = new ConfirmAddressParams
            {
                CurrentAddress = ActiveBooked.SrcAddress,
                HandleAddress = (address, s) =>
                {
                    if (handleAddress != null)
                    {
                        handleAddress(address, s);
                    }
                    else
                    {
                        ConfirmAddressHistoryDao.InsertAddressHistory(address); // Lưu vào history server
                        BookingProcess.ShowConfirmFragment();
                    }
                }
            };
            // The pickup-confirm config chooses between the multi-point page and the single-point
            // page; both receive the same params.
            if (ConfigParam.GetConfirmPickupConfig().IsMultiplePoint)
            {
                PageMap.Next(new ConfirmSourceAddressPage(arg));
            }
            else
            {
                PageMap.Next(new ConfirmSourceAddress1PointPage(arg));
            }
        }

        public override void InitCenterMarker(bool isMoveMap)
        {
            // isMoveMap is ignored; the centre marker is always the nested
            // NoPinModelG7V3ViewModel.
            CenterMarkerViewModel = new NoPinModelG7V3ViewModel(this);
        }

        /**
         * Tap chọn khuyến mại
         */
        private void TappedPromotion()
        {
            // Nothing happens when ConfirmBookingProperty is null. On a result, the booking is
            // updated from the response, the promotion page is popped and the pickup confirmation
            // page is opened again.
            ConfirmBookingProperty?.TappedPromotion(BookingConfirmProcess, response =>
            {
                BookingUtils.UpdateActiveBooked(response);
                NavigationUtils.Back();
                ShowConfirmFragment();
            });
        }

        /**
         * Chọn địa chỉ yêu thích
         */
        private void TappedFavouritePage(BaAddress address)
        {
            // The page opens on the given address as both default and current. The callback pops
            // it before booking, so the confirm page is pushed onto the page that was below it.
            PageMap.NavigationNextPage.ShowHighlightLocationPage(new HighlightLocationPageParams
            {
                Callback = item =>
                {
                    PageMap.Back();
                    BookCarWithFavouriteAddress(item);
                },
                DefaultAddress = address,
                CurrentAddress = address
            });
        }

        /**
         * Chọn thông tin tài khoản
         */
        private void TappedAccount()
        {
            PageMap.NavigationNextPage.ShowAccountDetailPage();
        }

        /**
         * Change dynamically configuration
         */
        private void InitConfirmBookingProperty()
        {
            // InitVehicleType is chained onto the new property, and the promotion tap is bound to
            // TappedPromotion.
            ConfirmBookingProperty = new ConfirmBookingFragmentPropertyOfG7V3
            {
                PromotionViewModel = new PromotionViewModel(TappedPromotion)
            }.InitVehicleType();
        }

        /// <summary>
        /// BookingConfirmProcess is created before base.SetContent, so the base call can already
        /// use it. Favourites, routes and the promotion count are loaded after it.
        /// </summary>
        protected override void SetContent()
        {
            BookingConfirmProcess = new BookingConfirmProcess(BookingPageViewModel, this);
            base.SetContent();
            SelfProperty.AvatarViewModel.Title = Strings.WellComeTitle;
            SelfProperty.UpdateAvatar();
            _favouriteAddressProcess.OnCreateView();

            _routeProcess.ReloadRoute();
            // Runs off the calling thread and is not awaited, so SetContent returns before the
            // promotion badge is known.
            Task.Run(GetSaleOffNumber);
        }

        public override bool IsVisibleHeader()
        {
            // This screen draws its own header through SelfProperty.
            return false;
        }

        /// <summary>
        /// Each time the screen reappears, the avatar is refreshed and favourites are reread from
        /// local storage, so changes made on other pages show up.
        /// </summary>
        public override void OnAppearView()
        {
            base.OnAppearView();
            SelfProperty.UpdateAvatar();
            _favouriteAddressProcess.OnAppearView();
        }

        protected override void UpdateNotifyContentByRoute()
        {
            // Không cập nhật thông báo khi nào lấy tuyến
        }

        /// <summary>
        /// On this screen the footer is the route tile list, so rendering it means reloading the
        /// routes.
        /// </summary>
        protected override void RenderFooterView()
        {
            _routeProcess.ReloadRoute();
        }

        /// <summary>
        /// Outside a supported region, routes from all regions are listed instead of those of one
        /// region.
        /// </summary>
        protected override void UpdateWhenOutRegion()
        {
            _routeProcess.UpdateRouteWhenOutRegion();
        }

        private async void GetSaleOffNumber()
        {
            // The request uses the signed-in user's phone and password from SessionStore.
            var request = new GetSaleOffCodeV5Request
            {
                PhoneNumber = SessionStore.User.Phone,
                Password = SessionStore.User.Password,
                SortType = 1,
            };
            // The error, no-result and finish handlers do nothing, so a failed call leaves the
            // badge at its previous value.
            await new GetSaleOffCodeV5Controller().OnSubscribe(request)
                                                .OnError((i, response) =>
                                                {
                                                })
                                                .OnNoResult(res =>
                                                {
                                                })
                                                .OnFinish(() =>
                                                {
                                                })
                                                .OnComplete(response =>
                                                {
                                                    // A list of three promotions shows 3 on the badge; a
                                                    // missing list shows 0.
                                                    ConfirmBookingProperty.PromotionViewModel.UpdateBadgeNumber(response.PromotionList?.Count ?? 0);
                                                });
        }

        /// <summary>
        /// Builds the destination from a history item and hands it to UpdateToAddress, which may
        /// still reject it as the same point as the pickup.
        /// </summary>
        private async void BookCarWithFavouriteAddress(AddressHistory itemData)
        {
            ActiveBooked.DstAddress = new BaAddress
            {
                Name = itemData.AddressName,
                CustomName = itemData.CustomName,
                Lat = itemData.AddressLatitude,
                Lng = itemData.AddressLongitude,
                FormattedAddress = !string.IsNullOrWhiteSpace(itemData.FormatAddress) ? itemData.FormatAddress : itemData.AddressName,
            };
            UpdateToAddress(ActiveBooked.DstAddress);
        }

        protected override void PaddingMap(double width, double height)
        {
            // width and height are ignored. The top padding is the header height plus 10 and the
            // bottom is fixed at 64, so a HeightView of 120 gives a top padding of 130.
            MapManager.SetPaddingMap(new Xamarin.Forms.Thickness(0, HeightView + 10, 0, 64));
        }

        /// <summary>
        /// param.State is a bit set. If either the BackFromViewCar bit or the BookAgainFromHistory
        /// bit is set, the back-from-view-car process is used; for example, a state holding only
        /// BookAgainFromHistory selects it. Otherwise the start-loaded process is used.
        /// </summary>
        protected override void InitBookingFragmentNavigate(BookingFragmentParam param)
        {
            if (BitUtils.IsFlag(param.State, BookingFragmentByTrip.BackFromViewCar)
                || BitUtils.IsFlag(param.State, BookingFragmentByTrip.BookAgainFromHistory))
            {
                BookingFragmentProcessNone = new BookingConfirmOfG7V3ProcessBackFromViewCar(this);
            }
            else
            {
                BookingFragmentProcessNone = InitBookingFragmentProcessStartLoaded();
            }
        }

        protected override void InitBookingFragmentProperty()
        {
            // Tapping the pickup opens ShowViewSFromAddress, and the my-location control awaits
            // TapMyLocationExecute.
            Property = new BookingFragmentProperty
            {
                SrcAddressVm = new AddressLayoutViewModel(ShowViewSFromAddress),
                DstAddressVm = InitToAddressVm(),
                DstAddressVm2 = InitToAddressVm2(),
                RouteNotification = new LabelViewModel { IsVisible = false },
                MyLocationViewModel = new ViewViewModel(async () =>
                {
                    await TapMyLocationExecute();
                }, 500),
            };
        }

        /// <summary>
        /// The search opens on the current pickup and takes the device's last known coordinates,
        /// converted to float, as its default location.
        /// </summary>
        protected override void ShowViewSFromAddress()
        {
            PageMap.Next(new SearchAddressPageG7(new SearchAddressPageParams
            {
                CurrentAddress = ActiveBooked.SrcAddress,
                DefaultAddress = new Connect.Model.Address
                {
                    Lat = SessionStore.CurrentLat.Float(),
                    Lng = SessionStore.CurrentLng.Float()
                },
                Source = SourceSearch.From,
                Back = PageMap.Back,
                HandleAddress = (address, textSearch) =>
                {
                    ActiveBooked.SrcAddress = address;
                    UpdateFromAddressAndBook(ActiveBooked.SrcAddress);
                }
            }));
        }

        /// <summary>
        /// Sets the pickup and goes straight to the confirm page; unlike a destination change, no
        /// same-point check is run here.
        /// </summary>
        private void UpdateFromAddressAndBook(BaAddress address)
        {
            ActiveBooked.SrcAddress = address;
            ShowConfirmFragment();
        }

        /// <summary>
        /// The destination search uses the pickup as its default location, and the result passes
        /// through UpdateToAddress.
        /// </summary>
        protected override void ShowViewSToAddress()
        {
            PageMap.Next(new SearchAddressPageG7(new SearchAddressPageParams
            {
                CurrentAddress = ActiveBooked.DstAddress,
                DefaultAddress = ActiveBooked.SrcAddress,
                Source = SourceSearch.To,
                Back = PageMap.Back,
                HandleAddress = (address, textSearch) =>
                {
                    ActiveBooked.DstAddress = address;
                    UpdateToAddress(ActiveBooked.DstAddress);
                },
            }));
        }

        protected override AddressLayoutViewModel InitToAddressVm()
        {
            // The right-hand button starts hidden, though its command is already bound.
            return new AddressLayoutViewModel(ShowViewSToAddress)
            {
                RightCommand = new DelegateCommand(RightToAddressExecute, 500),
                IsVisibleRight = false,
            };
        }

        /// <summary>
        /// Left empty so the base class's right-to-left view setup does not run on this screen.
        /// </summary>
        protected override void InitRightToLeftView()
        {
        }

        /// <summary>
        /// The address argument is not read: the check uses ActiveBooked.SrcAddress and DstAddress,
        /// so callers must set DstAddress first, as every caller here does.
        /// </summary>
        public override void UpdateToAddress(BaAddress address)
        {
            // Only an existing route that is inactive is replaced, by the region's active route or
            // its default. A null Route does not match the pattern and is left as it is.
            if (ActiveBooked.Route is { IsActive: false })
            {
                ActiveBooked.SetRouteByAction(ActiveBooked.GetActiveRouteInRegionWithDefault(ActiveBooked.ActiveRegion));
            }

            // When MapUtils.IsBetweenLatLng holds for pickup and destination, the same-route error
            // is shown and the destination is cleared. Otherwise the confirm page opens.
            if (MapUtils.IsBetweenLatLng(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng,
                ActiveBooked.DstAddress.Lat, ActiveBooked.DstAddress.Lng))
            {
                Toast.Show(Strings.ErrorSameRoute);
                ActiveBooked.ResetDstAddress();
            }
            else
            {
                ShowConfirmFragment();
            }
        }

        /// <summary>
        /// Shows the pickup text, adds AutoMoveLocation to the shared _firstState flags by
        /// reference, then updates landmark, route and vehicle for the coordinates.
        /// </summary>
        protected override void UpdateFromAddress(BaAddress address)
        {
            Property.SetFromAddressText(UiUtils.UpdateAddress(address, ""));
            BookingFragmentFirstStateExtender.AddFlag(BookingFragmentFirstState.AutoMoveLocation, ref _firstState);
            UpdateLandmarkRouteVehicle(address.Lat, address.Lng);
        }

        /// <summary>
        /// Used when returning from the view-car step or booking again from history. The pickup is
        /// kept and the destination shows its placeholder button text.
        /// </summary>
        public class BookingConfirmOfG7V3ProcessBackFromViewCar : BookingFragmentProcessNone
        {
            /// <summary>
            /// Cast from the base ViewModel on every access, to reach members of this view model.
            /// </summary>
            private BookingFragmentG7V3ViewModel BookingConfirmVm => ViewModel.CastObject<BookingFragmentG7V3ViewModel>();

            public BookingConfirmOfG7V3ProcessBackFromViewCar(BookingFragmentG7V3ViewModel viewModel) : base(viewModel)
            {
            }

            public override void SetContent()
            {
                base.SetContent();
                // After the base content is set, the promotion display is refreshed, and
                // BookingUtils may show the no-car popup with a call option.
                BookingConfirmVm.ConfirmBookingProperty.UpdatePromotion();
                BookingUtils.ShowNoCarPopupCallPhone(BookingConfirmVm.BookingPageViewModel);
            }

            public override void ShowSrcAddress()
            {
                Property.SetFromAddressText(UiUtils.UpdateAddress(ActiveBooked.SrcAddress, ""));
            }

            public override void ShowDstAddress()
            {
                Property.SetToAddressText(ActiveBooked.Resource.BookSelectAddressToBtn);
            }

            /// <summary>
            /// Locking camera idle stops a resize from moving the map or reloading the pickup.
            /// </summary>
            public override void MoveMapWhenSizeChanged()
            {
                // Không move map khi thay đổi kích thước 
                CenterMarker.LockCameraIdled = true;
            }
        }

        /**
         * Tạo chuyến khi đồng ý route
         */
        private class BookingNowFragmentByRouteOfG7V3 : BookingFragmentByRoute
        {
            /// <summary>
            /// Kept as this view model type so private outer members such as ShowConfirmFragment
            /// can be called without a cast.
            /// </summary>
            private readonly BookingFragmentG7V3ViewModel _selfViewModel;

            public BookingNowFragmentByRouteOfG7V3(BookingFragmentG7V3ViewModel viewModel) : base(viewModel)
            {
                _selfViewModel = viewModel;
            }

            protected override void Init(BookingFragmentViewModel viewModel)
            {
                // Sets the taxi route on the next fragment and builds the booking button, which
                // calls BookingTrip when tapped.
                viewModel.NextFragment.SetTaxiRoute(viewModel.BookingPageViewModel);
                BookingButton = new LabelLabelViewModel<string, string, Xamarin.Forms.View>(() => { BookingTrip(); })
                {
                    Text = Strings.BookTaxiBtn
                };
            }

            /// <summary>
            /// t is ignored. Booking first opens the pickup confirmation page, and only confirming
            /// it runs ActionBookNow, in place of the default history insert.
            /// </summary>
            public override void BookingTrip(ScheduleOrder t = null)
            {
                _selfViewModel.ShowConfirmFragment((address, s) =>
                {
                    ActionBookNow();
                });
            }

            /// <summary>
            /// The guards run in order (account, network, pickup text), and any failure ends the
            /// booking with no state changed.
            /// </summary>
            private void ActionBookNow()
            {
                if (!BookingUtils.IsValidAccount())
                {
                    return;
                }

                if (!Utils.IsNetConnected())
                {
                    Toast.Show(Strings.BookConfirmNetworkError);
                    return;
                }

                // A pickup whose text equals the no-address placeholder, compared ignoring case,
                // counts as having no pickup.
                if (ActiveBooked.SrcAddress.FormattedAddress.Equals(Strings.NoAddress, StringComparison.CurrentCultureIgnoreCase))
                {
                    Toast.Show(Strings.BookAddressFromEmpty);
                    return;
                }

                // A null vehicle type, or one that is not DefaultActive, is replaced with the
                // route's active vehicle.
                if (ActiveBooked.VehicleType is not { DefaultActive: true })
                {
                    ActiveBooked.VehicleType = ActiveBooked.GetActiveVehicleInRoute();
                }

                BookingProcess.StopNearCarRealtime();
                ActiveBooked.VehicleInfo = null; // Do khi đổi dịch vụ thì thợ bị disable nên phải bỏ thông tin này khi đặt

                // The booking from this path carries only a pickup. Both destinations, the
                // promotion and earlier order-trip data are cleared, and the trip type fields are
                // set to fixed values.
                ActiveBooked.ResetDstAddress();
                ActiveBooked.ResetDstAddress2();
                ActiveBooked.ResetPromotion();
                ActiveBooked.ResetOrderTrip();
                ActiveBooked.State = BookedStep.Start;
                ActiveBooked.TransportTripType = TransportTripType.Person;
                ActiveBooked.Priority = Priority.Normal;
                ActiveBooked.BookTripType = BookTripType.Hi;

                // The pickup is saved as the last location and added to history before moving to
                // the view-car fragment.
                SharedCache.LastLocation = ActiveBooked.SrcAddress;
                BookingUtils.AddAddressToHistory();

                ViewModel.NextFragment.ShowViewCarFragment(bookingPageViewModel: ViewModel.BookingPageViewModel);
            }

            /// <summary>
            /// Returns true when UpdateFullByLocation yields a non-empty result;
            /// UpdateViewWhenChangedRoute is passed in as the callback for route changes.
            /// </summary>
            public override bool UpdateLandmarkRouteVehicle(double lat, double lng)
            {
                return !ActiveBooked.UpdateFullByLocation(lat, lng, ViewModel.UpdateViewWhenChangedRoute).Empty();
            }
        }


        /// <summary>
        /// Fills the favourite-address tiles. It implements ISearchAddressPageViewModel so the CRUD
        /// process can report sync results back through UpdateSyncFavoriteAddress.
        /// </summary>
        private class FavouriteAddressProcess : ISearchAddressPageViewModel<AddressHistory>, IOnCreateView, IOnAppearView
        {
            private readonly BookingFragmentG7V3ViewModel _viewModel;
            private readonly CrudAddressLocalProcess _process;

            public SfListViewViewModel<FavoriteAddressModel> FavouriteAddressVm => _viewModel.FavouriteAddressVm;

            private ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

            public FavouriteAddressProcess(BookingFragmentG7V3ViewModel viewModel)
            {
                this._viewModel = viewModel;
                var autoSearchType = ConfigParam.GetAutoSearchType();
                // The auto-search config chooses server sync or local-only storage; both are held
                // through the CrudAddressLocalProcess type.
                _process = autoSearchType.IsSync ? new CrudAddressSyncProcess(this) : new CrudAddressLocalProcess(this);
            }

            public SfListViewViewModel<FavoriteAddressModel> CreateViewModel()
            {
                // Item width is (DeviceWidth - 16) / 2.5, so a width of 376 gives 144, about two
                // and a half tiles across.
                return new SfListViewViewModel<FavoriteAddressModel>(AddressHistoryVmItemTappedExecute, 500)
                {
                    ItemSize = (Utils.DeviceWidth - 16) / 2.5
                };
            }

            /// <summary>
            /// Stored favourites show at once. The first-time load runs only while the
            /// BookingSyncAddress state is not set, and a successful sync sets it.
            /// </summary>
            public void OnCreateView()
            {
                SetDataSet(AddressHistoryDao.GetAll());
                if (!SessionStore.IsState(StoreState.BookingSyncAddress))
                {
                    _process.LoadDataFirstTime();
                }
            }

            public void OnAppearView()
            {
                SetDataSet(AddressHistoryDao.GetAll());
            }

            /// <param name="vm">Item data selected</param>
            private void AddressHistoryVmItemTappedExecute(FavoriteAddressModel vm)
            {
                if (vm.Model != null)
                {
                    _viewModel.BookCarWithFavouriteAddress(vm.Model);
                }
                else // Thêm địa chỉ khi click vào item
                {
                    OpenAddFavouriteLocationModal((address, textSearch) =>
                    {
                        var newModel = new AddressHistory
                        {
                            AddressName = address.Name,
                            CustomName = address.CustomName,
                            AddressLatitude = address.Lat,
                            AddressLongitude = address.Lng,
                            FormatAddress = address.FormattedAddress,
                            AddressType = vm.AddressHistoryType,
                        };
                        // The new address is booked before the favourite is saved. The save
                        // callback fills the tile whatever isSucceed reports.
                        _viewModel.BookCarWithFavouriteAddress(newModel);
                        _process.InsertFavorite(address, vm.AddressHistoryType, null, (isSucceed, serverId) =>
                        {
                            vm.Model = newModel;
                            vm.Text = newModel.FormatAddress;
                        });
                    }, vm.AddressHistoryType);
                }
            }

            private void OpenAddFavouriteLocationModal(Action<BaAddress, string> handleAddress,
                Data.RealmEntity.AddressHistoryType type)
            {
                // Each ActiveBooked access is null-guarded; with no pickup, the custom location
                // name is an empty string.
                PageMap.Next(new AddFavouriteLocationModal(new AddFavouriteLocationParams
                {
                    AddressHistoryType = type,
                    CurrentAddress = ActiveBooked?.SrcAddress,
                    DefaultAddress = ActiveBooked?.SrcAddress,
                    Source = SourceSearch.To,
                    FavoriteSearch = FavoriteSearch.None,
                    Back = PageMap.Back,
                    HandleAddress = handleAddress,
                    CustomLocationName = ActiveBooked?.SrcAddress is { } ? ActiveBooked?.SrcAddress.GetCustomName() : string.Empty,
                }));
            }

            /// <summary>
            /// A failed sync leaves the state flag unset, so the next OnCreateView tries again; the
            /// list is updated either way.
            /// </summary>
            public void UpdateSyncFavoriteAddress(List<AddressHistory> addressHistories, bool isError = false)
            {
                if (!isError)
                {
                    SessionStore.SetState(StoreState.BookingSyncAddress);
                }

                SetDataSet(addressHistories);
            }

            /// <summary>
            /// Builds one tile per entry in AddressTypeNameDic. Each tile takes the first history
            /// item with a matching AddressType, so duplicates of one type are not shown. With a
            /// null list or no match, Model is null and the text is the add-address prompt.
            /// </summary>
            private void SetDataSet(List<AddressHistory> addressHistories)
            {
                FavouriteAddressVm.DataSet =
                    SearchUtils.AddressTypeNameDic.Select(pair =>
                    {
                        var model = pair.Value;
                        model.Model = addressHistories?.FirstOrDefault(history => history.AddressType == pair.Key);
                        model.Text = string.IsNullOrWhiteSpace(model.Model?.FormatAddress)
                            ? Strings.SearchAddAddress
                            : model.Model.FormatAddress;
                        return model;
                    })
                    .ToObservableCollection();
            }
        }

        /**
         * Chọn pin trên giữa map
         */
        private class NoPinModelG7V3ViewModel : PinModelViewModel
        {
            /// <summary>
            /// Only the first location fix is used. The subscription is dropped before the pickup
            /// is set, so later fixes do not move it again.
            /// </summary>
            public NoPinModelG7V3ViewModel(BookingFragmentG7V3ViewModel viewModel) : base(viewModel)
            {
                SubscribeLocationChanged(position =>
                {
                    UnsubscribeLocationChanged();
                    MoveCenterCameraWithLoadSrcAddress(position);
                });
            }

            /// <summary>
            /// zoom is ignored and the camera is not moved. The pickup becomes a placeholder with
            /// loading text at the given coordinates, and landmark, route and vehicle are updated
            /// for it.
            /// </summary>
            public override void MoveCenterCameraWithLoadSrcAddress(Xamarin.Forms.GoogleMaps.Position position, float zoom = 0)
            {
                var address = new BaAddress
                {
                    FormattedAddress = Strings.AddressLoadding,
                    Lat = position.Latitude.Float(),
                    Lng = position.Longitude.Float()
                };
                CenterImageViewModel.ActiveBooked.SrcAddress = address;
                ViewModel.UpdateLandmarkRouteVehicle(address.Lat, address.Lng);
            }

            /// <summary>
            /// Locks camera idle so a camera move made without loading an address does not change
            /// the pickup.
            /// </summary>
            public override void MoveCenterCameraNotLoadSrcAddress(Xamarin.Forms.GoogleMaps.Position position)
            {
                LockCameraIdled = true;
            }

            /// <summary>
            /// Left empty: no start marker is drawn.
            /// </summary>
            public override void DrawStartMarker(Xamarin.Forms.GoogleMaps.Position position)
            {
            }

            /// <summary>
            /// Left empty, so map movement never changes the pickup.
            /// </summary>
            public override void CameraIdled(Xamarin.Forms.GoogleMaps.CameraPosition cameraPosition)
            {
            }
        }

        /// <summary>
        /// Fills the route tiles from the active region, or from all regions when the pickup is
        /// outside every region, and handles taps on them.
        /// </summary>
        private class BookingConfirmOfG7V3RouteProcess
        {
            private readonly BookingFragmentG7V3ViewModel _viewModel;

            private BindableLayoutViewViewModel<RoutesModel> RoutesList => _viewModel.RoutesList;

            private ActiveBookedStore ActiveBooked => SessionStore.ActiveBooked;

            public BookingConfirmOfG7V3RouteProcess(BookingFragmentG7V3ViewModel viewModel)
            {
                this._viewModel = viewModel;
            }

            public BindableLayoutViewViewModel<RoutesModel> CreateRoutesList()
            {
                return new BindableLayoutViewViewModel<RoutesModel>(RouteTapItem, 2000);
            }

            public void UpdateRouteWhenOutRegion()
            {
                // Routes of all regions are merged, skipping regions with no route list, then
                // sorted by RouteOrder across regions. For example, a route of order 1 in one
                // region comes before a route of order 2 in another.
                var routesModels = new List<RoutesModel>();
                foreach (var pair in SessionStore.Current.Regions)
                {
                    if (pair.Value.Routes == null) continue;
                    foreach (var route in pair.Value.Routes)
                    {
                        routesModels.Add(new RoutesModel(route).InitSource().InitBanner());
                    }
                }

                // With no routes anywhere, only a log line is written and the current list is
                // kept.
                if (routesModels.Count == 0)
                {
                    Logger.Debug("Không lấy được tuyến theo vị trí này: " + ActiveBooked.SrcAddress.FormattedAddress);
                    return;
                }

                RoutesList.DataSet = routesModels
                    .OrderBy(model => model.Model.RouteOrder)
                    .ToObservableCollection();
            }

            public async void ReloadRoute()
            {
                // The region is looked up from the pickup only when none is set; an existing
                // ActiveRegion is kept.
                ActiveBooked.ActiveRegion ??= ActiveBooked.GetSupportRegionByLocation(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng);

                // When the pickup is in no supported region, any region that has routes is used,
                // and the method returns if none exists.
                if (ActiveBooked.ActiveRegion == null)
                {
                    ActiveBooked.ActiveRegion = ActiveBooked.GetSupportRegionByHasRoute();
                    Logger.Debug("IsOutRegion ActiveBooked.ActiveRegion?.LandmarkId =>>>>>>>>>>>>", ActiveBooked.ActiveRegion?.LandmarkId);
                    if (ActiveBooked.ActiveRegion == null)
                    {
                        return;
                    }
                }

                // ReSharper disable once PossibleMultipleEnumeration
                var routesModels = ActiveBooked.ActiveRegion.Routes?.OrderBy(model => model.RouteOrder).Select(route => new RoutesModel(route).InitSource().InitBanner()).ToList();
                // ReSharper disable once PossibleMultipleEnumeration
                if (routesModels == null || routesModels.Count == 0)
                {
                    Logger.Debug("Không lấy được tuyến theo vị trí này: " + ActiveBooked.SrcAddress.FormattedAddress);
                    return;
                }

                // Routes are sorted by RouteOrder before mapping. An empty or missing route list
                // leaves the previous tiles in place.
                RoutesList.DataSet = routesModels.ToObservableCollection();
            }

            private async void RouteTapItem(RoutesModel routesModel)
            {
                // Each branch below compares RouteOption?.RouteActionType, so a route with no
                // RouteOption matches none of the special types and is booked normally.
                var route = routesModel.Model;

                /**
                 * Nếu là action update -> Thông báo tính năng đang cập nhật
                 */
                if (route.RouteOption?.RouteActionType == RouteActionType.IsUpdate)
                {
                    await UnitDialog.Get()
                        .SetMessage(Strings.FeatureIsUnderDevelopment)
                        .Show();
                }
                /**
                 * Nếu là route thuyết minh thì hiện modal xem thuyết minh
                 */
                else if (route.RouteOption?.RouteActionType == RouteActionType.BookingCar
                         || route.RouteOption?.RouteActionType == RouteActionType.SelfDriving)
                {
                    await RoutePopup.Show(new RoutePopupModel(route.RouteOption?.ImageBanner,
                        route.RouteOption?.PhoneNumber,
                        route.RouteOption?.LinkWeb,
                        route.RouteOption?.Content));
                }
                else if (route.RouteOption?.RouteActionType == RouteActionType.BookingLimousine)
                {
                    // A blank LinkWeb gives a URL built from the DOMAIN_LIMOUSINE config and the
                    // user's phone; otherwise LinkWeb is formatted with the phone.
                    var webUrl = string.IsNullOrWhiteSpace(route.RouteOption?.LinkWeb)
                        ? "http://" + ConfigParam.GetString("DOMAIN_LIMOUSINE") + "/customer/search?userName=" + SessionStore.User.Phone
                        : route.RouteOption?.LinkWeb?.Formats(SessionStore.User.Phone);
                    PageMap.Next(new LimousinePage(webUrl, route.RouteNameVi));
                }
                else
                {
                    // Selecting a route sets the route, the company for its region and the route's
                    // vehicle type, then opens the confirm page.
                    ActiveBooked.SetRouteByAction(route);
                    ActiveBooked.SetActiveCompanyByRegion();
                    ActiveBooked.VehicleType = ActiveBooked.GetVehicleInRoute(route);
                    // A route with a fixed destination also sets DstAddress from its fixed
                    // coordinates, converted to float, and its fixed address text.
                    if (route.RouteOption is { IsFixedDestination: true })
                    {
                        var baAddress = new BaAddress
                        {
                            Lat = (float)route.RouteOption.ToLatFixed,
                            Lng = (float)route.RouteOption.ToLngFixed,
                            Name = route.RouteOption.ToAddressFixed,
                            FormattedAddress = route.RouteOption.ToAddressFixed,
                        };
                        ActiveBooked.DstAddress = baAddress;
                    }

                    _viewModel.ShowConfirmFragment();
                }
            }
        }

        /// <summary>
        /// The start-loaded process used on first entry.
        /// </summary>
        private class BookingFragmentProcessStartLoadedG7V3 : BookingFragmentProcessStartLoaded
        {
            public BookingFragmentProcessStartLoadedG7V3(BookingFragmentG7V3ViewModel viewModel) : base(viewModel)
            {
            }

            public override void ShowSrcAddress()
            {
                Logger.Debug("StartLoaded ShowSrcAddress SessionStore.CurrentLocation =====", SessionStore.CurrentLocation);
                // Current device coordinates replace the pickup unless IsOrigin reports the
                // location; in that case the earlier pickup coordinates are kept. Landmark, route
                // and vehicle are updated either way.
                if (!SessionStore.CurrentLocation.IsOrigin())
                {
                    ActiveBooked.SrcAddress.Lat = SessionStore.CurrentLocation.Latitude.Float();
                    ActiveBooked.SrcAddress.Lng = SessionStore.CurrentLocation.Longitude.Float();
                }
                ViewModel.UpdateLandmarkRouteVehicle(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng);
            }

            /// <summary>
            /// Left empty so a resize does not move the map.
            /// </summary>
            public override void MoveMapWhenSizeChanged()
            {
            }
        }
    }
}
