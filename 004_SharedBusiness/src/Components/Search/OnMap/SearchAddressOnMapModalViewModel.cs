/*
 * Drives a modal where the user picks an address by panning the map under a fixed center marker.
 * UpdateParam must run first: it stores the page parameters, sets titles and marker, works out the
 * starting center and zoom, and takes the MapManager. OnCreateView then hooks camera-idle and
 * geocodes the starting point. Each time the camera stops, the center goes into _mapPosition and
 * is reverse-geocoded, with a request counter discarding stale replies and confirm hidden until
 * the newest reply lands. Confirming builds a BaAddress from the shown text and center, then calls
 * Param.Back and Param.HandleAddress.
 */
using System;
using System.Linq;
using Shared.Business.Base;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Business.Models.Extender;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Connect.Http;
using Shared.Core;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.JLocation;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Shared.Data.RealmEntity;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Strings = Shared.Business.Resources.Strings;
using Colors = Shared.Business.Resources.Colors;
using Images = Shared.Business.Resources.Images;
using FavoriteSearchAddress = Shared.Business.Components.Search.FavoriteSearch;

namespace Shared.Business.Components.Search.OnMap
{
    public partial class SearchAddressOnMapModalViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only from ShowStartPosition, so it keeps the starting center rather than following
        /// later panning.
        /// </summary>
        private Position _myLocation;
        private string _headerTitle;
        private string _confirmTitle;
        private string _mapAddress;
        
        /// <summary>
        /// Readable only inside the class. UpdateParam assigns it, and the confirm handler calls
        /// its Back and HandleAddress callbacks.
        /// </summary>
        public SearchAddressPageParams Param { private get; set; }

        public DelegateCommand TapMyLocationCommand { get; set; }
        
        public DelegateCommand ConfirmAddressCommand { get; set; }
        
        /// <summary>
        /// The point a confirm reports. UpdateParam seeds it, and each camera-idle target then
        /// replaces it.
        /// </summary>
        private Position _mapPosition;

        private bool _showActionConfirm;

        /// <summary>
        /// Counts reverse-geocode requests. Each request captures its own number, and its reply is
        /// applied only if no newer request has started. Example: idle at A takes id 1 and idle at
        /// B takes id 2; if A's reply arrives last, 1 differs from 2 and it is dropped.
        /// </summary>
        private int _addressRequestId;

        public Position MyLocation
        {
            get => _myLocation;
            set => SetProperty(ref _myLocation, value);
        }

        public string HeaderTitle
        {
            get => _headerTitle;
            set => SetProperty(ref _headerTitle, value);
        }

        public string ConfirmTitle
        {
            get => _confirmTitle;
            set => SetProperty(ref _confirmTitle, value);
        }

        private ImageViewModel _centerImage;
        public ImageViewModel CenterImage
        {
            get => _centerImage;
            set => SetProperty(ref _centerImage, value);
        }

        public Color IconColor
        {
            get => _iconColor;
            set => SetProperty(ref _iconColor, value);
        }

        public bool ShowActionConfirm
        {
            get => _showActionConfirm;
            set => SetProperty(ref _showActionConfirm, value);
        }

        public string MapAddress
        {
            get => _mapAddress;
            set => SetProperty(ref _mapAddress, value);
        }

        public MapManager MapManager { get; set; }
        
        public SearchAddressOnMapModalViewModel()
        {
            TapMyLocationCommand = new DelegateCommand(TapMyLocationExecute, 500);
            ConfirmAddressCommand = new DelegateCommand(TappedConfirmAddress, 5 * 1000);
        }

        /// <summary>
        /// UpdateParam must run before this, since it sets MapManager and the starting
        /// _mapPosition.
        /// </summary>
        public override void OnCreateView()
        {
            base.OnCreateView();
            // Removing the handler before adding it keeps a single subscription if OnCreateView
            // runs more than once, so each camera stop triggers one lookup.
            MapManager.MapView.CameraIdled -= MapViewOnCameraIdled;
            MapManager.MapView.CameraIdled += MapViewOnCameraIdled;
            ShowStartPosition();
        }

        private void ShowStartPosition()
        {
            MapManager.MoveCameraToMyLocation(_mapPosition.Latitude,_mapPosition.Longitude);
            MyLocation = _mapPosition;
            GetAddressFromLocation(_mapPosition.Latitude, _mapPosition.Longitude);
        }

        private void MapViewOnCameraIdled(object sender, CameraIdledEventArgs e)
        {
            // The loading text is set before the null check, so an event without a position leaves
            // that text in place and keeps the previous _mapPosition.
            MapAddress = Strings.AddressLoadding;
            if (e?.Position == null)
            {
                return;
            }

            _mapPosition = e.Position.Target;
            GetAddressFromLocation(_mapPosition.Latitude, _mapPosition.Longitude);
        }
        
        //tap vào vị trí
        private async void TapMyLocationExecute()
        {
            // With no known device location, this waits for a fix. A usable fix is stored in
            // SessionStore and the camera moves there; otherwise the camera returns to the current
            // center and a short toast is shown.
            if (SessionStore.CurrentLocation.IsOrigin())
            {
                var position = await FuseLocationService.GetLocationWaitingAsync();
                if (!position.IsOrigin())
                {
                    SessionStore.CurrentLocation = new Position(position.Latitude, position.Longitude);
                    MapManager.MoveCameraToMyLocation(SessionStore.CurrentLat,SessionStore.CurrentLng);
                }
                else
                {
                    MapManager.MoveCameraToMyLocation(_mapPosition.Latitude,_mapPosition.Longitude);
                    Toast.Show(Strings.AddressNotLocation,ToastDuration.VeryShort);
                }
            }
            else
            {
                MapManager.MoveCameraToMyLocation(SessionStore.CurrentLat,SessionStore.CurrentLng);
            }
        }

        //tap vào đồng ý chọn địa chỉ
        private void TappedConfirmAddress()
        {
            // FormattedAddress takes whatever MapAddress holds at that moment, which may be a
            // geocoded address or one of the fallback texts set in GetAddressFromLocation.
            // Coordinates are converted with DoubleExtender.Float.
            BaAddress addressResult = new BaAddress
            {
                FormattedAddress = MapAddress,
                Name = string.Empty,
                Lat = DoubleExtender.Float(_mapPosition.Latitude),
                Lng = DoubleExtender.Float(_mapPosition.Longitude)
            };
            
            // Back is invoked before HandleAddress receives the address, with an empty string as
            // the second argument.
            Param.Back.Invoke();
            Param.HandleAddress.Invoke(addressResult, "");
        }

        public void UpdateParam(SearchAddressPageParams pageParams, MapView xMap)
        {
            Param = pageParams;
            var isFrom = Param.Source == SourceSearch.From;
            // FavoriteSearch None means an ordinary pickup or drop-off search with its own titles.
            // In both branches, isFrom alone picks the start or end marker.
            if (Param.FavoriteSearch == FavoriteSearchAddress.None)
            {
                if (isFrom)
                {
                    HeaderTitle = Strings.BookAddressFrom;
                    ConfirmTitle = Strings.SearchAddressToConfirmFrom;
                    SetFromResource();
                }
                else
                {
                    HeaderTitle = Strings.BookAddressTo;
                    ConfirmTitle = Strings.SearchAddressToConfirmTo;
                    SetEndResource();
                }
            }
            else
            {
                // Editing a Home, Work or School slot: the title is that slot's name from
                // AddressTypeNameDic.
                HeaderTitle = SearchUtils.AddressTypeNameDic.Select(pair => pair.Value).FirstOrDefault(pair => pair.FavoriteSearch == Param.FavoriteSearch)?.AddressTypeName ?? Strings.SearchAddressHome;
                ConfirmTitle = Strings.BookConfirmScheduleButton;
                if (isFrom)
                {
                    SetFromResource();
                }
                else
                {
                    SetEndResource();
                }
            }
            
            ZoomMap zoomMap = ConfigParam.GetZoomMap();
            // The saved zoom differs per platform: Utils.iOS chooses the iOS value, otherwise the
            // Android one is used.
            double zoomSave = Utils.iOS ? zoomMap.iOS : zoomMap.Android;
            
            // The start center is chosen in this order: a usable Param.CurrentAddress, then
            // SessionStore.CurrentLocation, then a usable Param.DefaultAddress, then
            // Constants.DefaultLocation. Example: with no current address, a session location at
            // the origin and a default address at 10.8,106.7, the start is 10.8,106.7.
            if (Param.CurrentAddress == null || Param.CurrentAddress.IsOrigin())
            {
                if (SessionStore.CurrentLocation.IsOrigin())
                {
                    if (Param.DefaultAddress == null || Param.DefaultAddress.IsOrigin())
                    {
                        _mapPosition = Constants.DefaultLocation;
                    }
                    else
                    {
                        _mapPosition = new Position(Param.DefaultAddress.Lat,Param.DefaultAddress.Lng);
                    }
                }
                else
                {
                    _mapPosition = SessionStore.CurrentLocation;
                }
            }
            else
            {
                _mapPosition = new Position(Param.CurrentAddress.Lat, Param.CurrentAddress.Lng);
            }

            // The map takes its initial center and zoom from here. MapManager comes from the same
            // view, and OnCreateView relies on it being set.
            xMap.InitialPosition = _mapPosition;
            xMap.InitialZoom = zoomSave;
            MapManager = xMap.MapManager;
        }
        
        private void SetFromResource()
        {
            IconColor = Colors.Primary;
            // The marker is tinted with IconColor only when Constants.IsMarkerTintColor is set;
            // otherwise its tint is transparent.
            CenterImage = new ImageViewModel(null, 500)
            {
                Source = Images.IcMarkerStart,
                TintColor = Constants.IsMarkerTintColor? IconColor : Color.Transparent
            };
        }

        private void SetEndResource()
        {
            IconColor = Colors.Second;;
            CenterImage = new ImageViewModel(null, 500)
            {
                Source = Images.IcMarkerEnd,
                TintColor = Constants.IsMarkerTintColor? IconColor : Color.Transparent
            };
        }
        
        //xử lý lấy ra địa chỉ
        private async void GetAddressFromLocation(double lat, double lng)
        {
            // Confirm stays hidden while the lookup runs. Both the error and complete callbacks
            // show it again, but only for the newest request.
            ShowActionConfirm = false;
            var requestId = ++_addressRequestId;
            await new GetAddressController().OnSubscribe(new BaGeocodingRequest
            {
                Lat = DoubleExtender.Float(lat),
                Lng = DoubleExtender.Float(lng)
            }).OnError((errorCode, response) =>
            {
                if (requestId != _addressRequestId) return;
                MapAddress = Strings.BookSearchLatLngPoint;
                ShowActionConfirm = true;
            }).OnComplete(response =>
            {
                if (requestId != _addressRequestId) return;
                var formattedAddress = UiUtils.GetAddress(response);
                // A blank geocoded address makes a successful reply show the PinPoint text instead
                // of an empty line.
                MapAddress = string.IsNullOrWhiteSpace(formattedAddress) ? Strings.PinPoint : formattedAddress;
                ShowActionConfirm = true;
            });
        }
    }
}
