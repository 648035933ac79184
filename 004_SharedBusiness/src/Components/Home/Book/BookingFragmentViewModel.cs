using System.Threading.Tasks;
using Shared.Business.Components.Home.Book.HowRoute;
using Shared.Business.Components.Home.Book.Reload;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Search;
using Shared.Business.Form;
using Shared.Business.Models;
using Shared.Business.Models.Extender;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Connect.Http;
using Shared.Core.Binary;
using Shared.Core.Dialog;
using Shared.Core.JLocation;
using Shared.Core.MVVM;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Components.Home.Book
{
    /// <summary>
    /// The booking step: the pickup under the pin at the map's centre, the destination chosen by a
    /// search, and the booking button. Editions change it through the protected hooks; the
    /// reload process (BookingFragmentProcessNone and its subclasses) fills it for the reason it
    /// is shown (BookingFragmentParam.State).
    /// </summary>
    public class BookingFragmentViewModel : MainViewModel
    {
        protected BookingFragmentFirstState _firstState;

        private BookingFragmentParam _param = new BookingFragmentParam(BookingFragmentByTrip.Start);
        private BookingFragmentProperty _property;
        private PinModelViewModel _centerMarkerViewModel;
        private bool _isMapMoved;

        public BookingFragmentViewModel()
        {
            InitBookingFragmentProperty();
        }

        public BookingFragmentProperty Property
        {
            get => _property;
            set => SetProperty(ref _property, value);
        }

        /// <summary>The pin at the map's centre; made when the step is on the page.</summary>
        public PinModelViewModel CenterMarkerViewModel
        {
            get => _centerMarkerViewModel;
            set => SetProperty(ref _centerMarkerViewModel, value);
        }

        public PageHeaderViewModel Header => BookingPageViewModel.Header;

        public BookingProcess BookingProcess { get; private set; }

        public BookingFragmentByRoute BookingByRoute { get; protected set; }

        public BookingFragmentProcessNone BookingFragmentProcessNone { get; protected set; }

        /// <summary>The height of the step's panel, once laid out.</summary>
        public double HeightView { get; private set; }

        public BookingFragmentFirstState FirstState => _firstState;

        /// <summary>True while this step is the one the page shows.</summary>
        public bool IsShown => BookingPageViewModel?.StepContent?.BindingContext == this;

        public void UpdateParam(BookingFragmentParam param)
        {
            if (param != null)
            {
                _param = param;
            }
        }

        #region Init

        protected virtual void InitBookingFragmentProperty()
        {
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

        protected virtual AddressLayoutViewModel InitToAddressVm()
        {
            return new AddressLayoutViewModel(ShowViewSToAddress)
            {
                RightCommand = new DelegateCommand(RightToAddressExecute, 500),
                IsVisibleRight = false,
            };
        }

        protected virtual AddressLayoutViewModel InitToAddressVm2()
        {
            return new AddressLayoutViewModel(null)
            {
                IsVisible = false,
            };
        }

        protected virtual void InitBookingByRoute()
        {
            BookingByRoute = new BookingFragmentByRoute(this);
            Property.BookingButton = BookingByRoute.BookingButton;
        }

        /// <summary>The edition's view at the top right of the map, if it has one.</summary>
        protected virtual void InitTopRightView()
        {
            Property.SelectCompanyButton = NextFragment.BookingTopRightView;
        }

        protected virtual void InitRightToLeftView()
        {
        }

        /// <summary>
        /// isMoveMap: the pickup follows the map's centre. Without it the pin is hidden and the
        /// pickup stays where it is.
        /// </summary>
        public virtual void InitCenterMarker(bool isMoveMap)
        {
            CenterMarkerViewModel ??= new CenterPinModelViewModel(this);
            CenterMarkerViewModel.IsVisible = isMoveMap;
        }

        protected virtual BookingFragmentProcessNone InitBookingFragmentProcessStartLoaded()
        {
            return new BookingFragmentProcessStartLoaded(this);
        }

        /// <summary>
        /// A fresh start finds the pickup; coming back keeps the addresses of the booking as they
        /// are.
        /// </summary>
        protected virtual void InitBookingFragmentNavigate(BookingFragmentParam param)
        {
            if (param.State.IsFlag(BookingFragmentByTrip.BackFormConfirm)
                || param.State.IsFlag(BookingFragmentByTrip.BackFromViewCar)
                || param.State.IsFlag(BookingFragmentByTrip.BookAgainFromHistory))
            {
                BookingFragmentProcessNone = new BookingFragmentProcessNone(this);
            }
            else
            {
                BookingFragmentProcessNone = InitBookingFragmentProcessStartLoaded();
            }
        }

        #endregion

        #region Life

        protected override void SetContent()
        {
            BookingProcess = new BookingProcess(this);
            Header.SetHideHeader();

            InitBookingByRoute();
            InitTopRightView();
            InitRightToLeftView();
            InitCenterMarker(true);
            InitBookingFragmentNavigate(_param);

            BookingFragmentProcessNone.SetContent();
            UpdateNotifyContentByRoute();
            RenderFooterView();
        }

        public override void OnAppearView()
        {
            BookingProcess?.OnAppearView();
        }

        public override void OnDisappearView()
        {
            BookingProcess?.OnDisappearView();
        }

        /// <summary>With a destination, back clears it; else the page handles the key.</summary>
        public override bool OnBackButtonPressed()
        {
            if (!ActiveBooked.IsValidDstAddress())
            {
                return false;
            }

            RightToAddressExecute();
            return true;
        }

        protected override void SizeChanged(double width, double height)
        {
            HeightView = height;
            PaddingMap(width, height);

            // The camera is placed once, when the panel first has its size; later sizes only pad.
            if (_isMapMoved) return;
            _isMapMoved = true;
            BookingFragmentProcessNone?.MoveMapWhenSizeChanged();
        }

        /// <summary>Keeps the map's centre above the step's panel.</summary>
        protected virtual void PaddingMap(double width, double height)
        {
            MapManager.SetPaddingMap(new Thickness(0, 0, 0, height));
        }

        public virtual bool IsVisibleHeader()
        {
            return true;
        }

        #endregion

        #region Route

        /// <summary>
        /// The region, company, route and vehicle type of the pickup at the point. A pickup still
        /// without its address (the pin has just stopped) gets it from the server.
        /// </summary>
        public virtual void UpdateLandmarkRouteVehicle(double lat, double lng)
        {
            var isSupport = BookingByRoute?.UpdateLandmarkRouteVehicle(lat, lng) ?? false;
            Property.IsSupport = isSupport;
            if (!isSupport)
            {
                UpdateWhenOutRegion();
            }

            var srcAddress = ActiveBooked.SrcAddress;
            if (string.IsNullOrWhiteSpace(srcAddress.FormattedAddress) || srcAddress.FormattedAddress == Strings.AddressLoadding)
            {
                LoadSrcAddress(srcAddress);
            }
            else
            {
                Property.SetFromAddressText(UiUtils.UpdateAddress(srcAddress));
            }
        }

        /// <summary>The route of the pickup changed: the notice and footer follow it.</summary>
        public void UpdateViewWhenChangedRoute()
        {
            UpdateNotifyContentByRoute();
            RenderFooterView();
        }

        /// <summary>The route's notice above the booking button; the route data carries none for this step.</summary>
        protected virtual void UpdateNotifyContentByRoute()
        {
            Property.RouteNotification.IsVisible = false;
        }

        protected virtual void RenderFooterView()
        {
        }

        /// <summary>The pickup lies outside every region the app serves.</summary>
        protected virtual void UpdateWhenOutRegion()
        {
        }

        private async void LoadSrcAddress(BaAddress address)
        {
            Property.SetFromAddressText(Strings.AddressLoadding);
            BaGeocodingResponse response = null;
            if (Shared.Core.Utilities.Utils.IsNetConnected())
            {
                response = await new GetAddressController().Post(new BaGeocodingRequest
                {
                    Lat = address.Lat,
                    Lng = address.Lng
                });
            }

            // The pin may have moved on meanwhile; the newer pickup loads its own address.
            if (!ReferenceEquals(address, ActiveBooked.SrcAddress)) return;

            address.FormattedAddress = UiUtils.GetAddress(response) ?? string.Empty;
            address.Name = response?.Name ?? string.Empty;
            Property.SetFromAddressText(UiUtils.UpdateAddress(address));
        }

        #endregion

        #region Address

        protected virtual void ShowViewSFromAddress()
        {
            BookingUtils.SearchFromAddress(UpdateFromAddress, FavoriteSearch.None);
        }

        protected virtual void ShowViewSToAddress()
        {
            BookingUtils.SearchToAddress(UpdateToAddress, FavoriteSearch.None);
        }

        /// <summary>A pickup chosen by search: the pin moves to it without loading another address.</summary>
        protected virtual void UpdateFromAddress(BaAddress address)
        {
            BookingFragmentFirstStateExtender.AddFlag(BookingFragmentFirstState.AutoMoveLocation, ref _firstState);
            CenterMarkerViewModel?.MoveCenterCameraNotLoadSrcAddress(address.Position);
            UpdateLandmarkRouteVehicle(address.Lat, address.Lng);
        }

        /// <summary>
        /// A destination chosen: the same place as the pickup is refused, any other leads to the
        /// confirm step.
        /// </summary>
        public virtual void UpdateToAddress(BaAddress address)
        {
            if (!ActiveBooked.IsValidDstAddress())
            {
                Property.ShowDstAddress(ActiveBooked.DstAddress, ActiveBooked, MapManager);
                return;
            }

            if (MapUtils.IsBetweenLatLng(ActiveBooked.SrcAddress.Lat, ActiveBooked.SrcAddress.Lng,
                ActiveBooked.DstAddress.Lat, ActiveBooked.DstAddress.Lng))
            {
                Toast.Show(Strings.ErrorSameRoute);
                ActiveBooked.ResetDstAddress();
                Property.ShowDstAddress(ActiveBooked.DstAddress, ActiveBooked, MapManager);
                return;
            }

            Property.ShowDstAddress(ActiveBooked.DstAddress, ActiveBooked, MapManager);
            if (IsVisibleHeader())
            {
                Header.SetCloseHeader();
            }

            BookingProcess.ShowConfirmFragment();
        }

        /// <summary>The destination row's right icon: the destinations are cleared.</summary>
        protected virtual void RightToAddressExecute()
        {
            ActiveBooked.ResetDstAddress();
            ActiveBooked.ResetDstAddress2();
            MapManager.ClearPolyline();
            Property.ShowDstAddress(ActiveBooked.DstAddress, ActiveBooked, MapManager);
            Property.ShowDstAddress2(ActiveBooked.DstAddress2, ActiveBooked.DstAddress, MapManager);
            Header.SetHideHeader();
        }

        /// <summary>The my-location button: the pickup moves to where the device is.</summary>
        protected async Task TapMyLocationExecute()
        {
            if (!await FuseLocationService.EnableGps())
            {
                Toast.Show(Strings.GpsNetworkNotGetLocation);
                FuseLocationService.OpenLocationSettings();
                return;
            }

            var location = await FuseLocationService.GetLocationWaitingAsync();
            if (location == null || location.IsOrigin())
            {
                Toast.Show(Strings.GpsNetworkNotGetLocation);
                return;
            }

            SessionStore.CurrentLocation = new Position(location.Latitude, location.Longitude);
            CenterMarkerViewModel?.MoveCenterCameraWithLoadSrcAddress(SessionStore.CurrentLocation);
        }

        #endregion

        /// <summary>
        /// The step's own pin: it moves the pickup only while it is shown and its step is the one
        /// on the page, so a later step's camera moves leave the pickup alone.
        /// </summary>
        private class CenterPinModelViewModel : PinModelViewModel
        {
            public CenterPinModelViewModel(BookingFragmentViewModel viewModel) : base(viewModel)
            {
            }

            public override void CameraIdled(CameraPosition cameraPosition)
            {
                if (!IsVisible || !ViewModel.IsShown) return;
                base.CameraIdled(cameraPosition);
            }
        }
    }
}
