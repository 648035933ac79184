/*
 * Drives a map screen where the user confirms a pickup point for the active booking. UpdateParam
 * must run first to seed the starting coordinates and hand over the map's MapManager. OnCreateView
 * then lets a GpsLoadedProcess pick a start position (the given address, the stored session
 * location, or a wait for GPS), look up nearby addresses and swap itself for a
 * GpsChangeMapProcess. From then on, camera idles after a user drag trigger new lookups; their
 * results fill DataSource, select the first entry into SourceAddress and redraw one marker per
 * entry. Confirming writes the note and chosen address into SessionStore.ActiveBooked and passes
 * them to the caller's HandleAddress.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.GoogleMaps;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Components.Search;
using Shared.Business.Config;
using Shared.Business.Form;
using Shared.Business.Models;
using Shared.Business.Models.Extender;
using Shared.Business.PartnerComponents.RalreRio.SearchAddressPage;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Dependency;
using Shared.Core.Extender;
using Shared.Core.JLocation;
using Shared.Core.MapUtils;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Http;
using Shared.Connect.Model;
using Syncfusion.DataSource.Extensions;
using Xamarin.Forms;
using Thickness = Xamarin.Forms.Thickness;

namespace Shared.Business.PartnerComponents.RalreRio.Booking
{
    public class ConfirmSourceAddressViewModel : ViewModel
    {
        #region Variables

        /// <summary>
        /// Set by UpdateParam; it supplies the starting coordinates and the HandleAddress callback
        /// that TappedConfirmAddress invokes, so UpdateParam has to run before a confirm.
        /// </summary>
        private ConfirmAddressParams Param { get; set; }

        private Xamarin.Forms.GoogleMaps.Position _myLocation;
        private LabelLabelViewModel<string, string, CfAddressVm> _sourceAddress;
        private LabelViewModel<string, string> _note;
        private MapManager _mapManager;
        /// <summary>
        /// False while a nearby lookup is running (set in MapViewOnCameraIdled) and set back to
        /// true by the lookup's OnFinish; TappedConfirmAddress ignores taps while it is false.
        /// </summary>
        private bool _isReadyAddress;
        private double _listHeightRequest;
        private double _itemHeightRequest;
        private ObservableCollection<CfAddressVm> _dataSource;

        /// <summary>
        /// Starts as the base process, whose MoveCamera does nothing, and is replaced by a
        /// GpsChangeMapProcess once a first position is loaded; MoveCamera calls made before that
        /// swap move nothing.
        /// </summary>
        private GpsLoadedProcess _gpsLoadedProcess;

        #endregion Variables

        #region Properties

        public DelegateCommand TapMyLocationCommand { get; set; }

        public DelegateCommand ConfirmAddressCommand { get; set; }

        public bool IsReadyAddress
        {
            get => _isReadyAddress;
            set => SetProperty(ref _isReadyAddress, value);
        }

        public Xamarin.Forms.GoogleMaps.Position MyLocation
        {
            get => _myLocation;
            set => SetProperty(ref _myLocation, value);
        }

        public LabelLabelViewModel<string, string, CfAddressVm> SourceAddress
        {
            get => _sourceAddress;
            set => SetProperty(ref _sourceAddress, value);
        }

        public LabelViewModel<string, string> Note
        {
            get => _note;
            set => SetProperty(ref _note, value);
        }

        public MapManager MapManager
        {
            get => _mapManager;
            set => SetProperty(ref _mapManager, value);
        }

        public DelegateCommand OpenNoteModalCommand { get; set; }

        public DelegateCommand BackPressedCommand { get; }

        public DelegateCommand OpenSearchModalCommand { get; }

        public ObservableCollection<CfAddressVm> DataSource
        {
            get => _dataSource;
            set => SetProperty(ref _dataSource, value);
        }

        public double ItemHeightRequest
        {
            get => _itemHeightRequest;
            set => SetProperty(ref _itemHeightRequest, value);
        }

        public double ListHeightRequest
        {
            get => _listHeightRequest;
            set => SetProperty(ref _listHeightRequest, value);
        }

        public DelegateCommand<CfAddressVm> ItemTappedCommand { get; set; }

        public Thickness SafeAreaMargin { get; set; }

        #endregion Properties

        #region Override

        public Action<object, PinClickedEventArgs> OnPinClickedAction { get; set; }

        public ConfirmSourceAddressViewModel()
        {
            TapMyLocationCommand = new DelegateCommand(TapMyLocationExecute, 500);
            BackPressedCommand = new DelegateCommand(BackPressedExecute, 500);
            OpenSearchModalCommand = new DelegateCommand(OpenSearchModalExecute, 500);
            OpenNoteModalCommand = new DelegateCommand(OpenNoteModalExecute, 500);
            ConfirmAddressCommand = new DelegateCommand(TappedConfirmAddress, 2000);
            ItemTappedCommand = new DelegateCommand<CfAddressVm>(ItemTappedExecute, 500);
            OnPinClickedAction = (sender, evtArgs) =>
            {
                // Marking the click handled skips the map's default pin-click behaviour, so only
                // the selection below reacts.
                evtArgs.Handled = true;
                // DrawMapAndMove tags each pin with its CfAddressVm; pins without such a tag are
                // ignored.
                if (evtArgs.Pin?.Tag?.CastObject<CfAddressVm>() is { } address)
                {
                    ItemTappedExecute(address);
                }
            };
            // An empty model keeps SourceAddress.Model non-null until UpdateParam replaces it.
            SourceAddress = new LabelLabelViewModel<string, string, CfAddressVm>
            {
                Model = new CfAddressVm()
            };
            // Model holds the entered note, with an empty string meaning none, while Text shows
            // the example placeholder.
            Note = new LabelViewModel<string, string>(null, 500)
            {
                Model = string.Empty,
                Text = Strings.BookNoteExample
            };
            DataSource ??= new ObservableCollection<CfAddressVm>();
            var insets = NativeHelperService.Current.GetSafeAreaInset();
            // Only the top inset is applied; the other sides stay zero.
            SafeAreaMargin = new Thickness(0, insets.Top, 0, 0);
            _gpsLoadedProcess ??= new GpsLoadedProcess(this);
        }

        #endregion Override

        #region Flow

        /// <summary>
        /// Has to run before OnCreateView, because LoadGps reads the SourceAddress.Model.Position
        /// set here and GetPositionSucceed uses the MapManager taken from xMap. The map opens on
        /// the given coordinates at the platform-specific zoom from ConfigParam.
        /// </summary>
        public void UpdateParam(ConfirmAddressParams pageParams, MapView xMap)
        {
            Param = pageParams;
            // Only Lat and Lng are copied; a position at the origin makes LoadGps fall back to the
            // session location or wait for GPS.
            SourceAddress.Model = new CfAddressVm(new AddressWithId
            {
                Lat = Param.CurrentAddress.Lat,
                Lng = Param.CurrentAddress.Lng
            });
            var zoomMap = ConfigParam.GetZoomMap();
            var zoom = Utils.iOS ? zoomMap.iOS : zoomMap.Android;
            xMap.InitialPosition = SourceAddress.Model.Position;
            xMap.InitialZoom = zoom;
            MapManager = xMap.MapManager;
        }

        public override void OnCreateView()
        {
            _gpsLoadedProcess.LoadGps();
        }

        private void OnLoadPositionSucceed()
        {
            _gpsLoadedProcess = new GpsChangeMapProcess(this);
        }

        /// <summary>
        /// HandleAddress moves the camera without the update flag, so the resulting idle does not
        /// start a lookup that would replace the picked address. Clearing DataSource first makes
        /// UpdateAddress add the picked address as the sole entry.
        /// </summary>
        private void OpenSearchModalExecute()
        {
            PageMap.Next(new SearchAddressPageG7(new SearchAddressPageParams
            {
                CurrentAddress = SourceAddress?.Model?.ToBaAddress() ?? new BaAddress(),
                DefaultAddress = new Address
                {
                    Lat = SessionStore.CurrentLat.Float(),
                    Lng = SessionStore.CurrentLng.Float()
                },
                Source = SourceSearch.From,
                Back = PageMap.Back,
                HandleAddress = (address, textSearch) =>
                {
                    _gpsLoadedProcess.MoveCamera(address.Lat, address.Lng);
                    DataSource.Clear();
                    UpdateAddress(address);
                }
            }));
        }

        /// <summary>
        /// Clears the address, promotion, vehicle price and car-type prices on the active booking
        /// before leaving, so none of them carry into a later booking step.
        /// </summary>
        private void BackPressedExecute()
        {
            SessionStore.ActiveBooked.ResetAddress();
            SessionStore.ActiveBooked.ResetPromotion();
            SessionStore.ActiveBooked.ResetVehiclePrice();
            SessionStore.ActiveBooked.CarTypeIncreasePrices = new List<PriceCarTypeItem>();
            PageMap.Back();
        }

        public override bool OnBackButtonPressed()
        {
            BackPressedExecute();
            // Returning true reports the back press as handled, so navigation happens only through
            // BackPressedExecute.
            return true;
        }

        private void OpenNoteModalExecute()
        {
            PageMap.ShowEditNotePage(new EditNotePageParams
            {
                Title = Strings.BookNoteInput,
                Text = Note.Model,
                TextHolder = Strings.BookNoteExample,
                Accept = UpdateNote,
                Cancel = PageMap.Back
            });
        }

        /// <summary>
        /// A blank or whitespace note such as "  " restores the placeholder text and stores an
        /// empty Model. The edit page is closed in either case.
        /// </summary>
        private void UpdateNote(string note)
        {
            if (!string.IsNullOrWhiteSpace(note))
            {
                Note.Text = note;
                Note.Model = note;
            }
            else
            {
                Note.Text = Strings.BookNoteExample;
                Note.Model = string.Empty;
            }

            PageMap.Back();
        }

        /// <summary>
        /// There are three outcomes. If GPS is off, a dialog offers the location settings. A known
        /// session location is used straight away. Otherwise the method waits for a fix and stores
        /// it in SessionStore. Moves pass isUpdateAddress true, so once the camera settles away
        /// from the last recorded position a nearby lookup runs.
        /// </summary>
        private async void TapMyLocationExecute()
        {
            var locationIsEnable = await FuseLocationService.EnableGps();
            if (!locationIsEnable)
            {
                PairDialog.Current.SetMessage(Strings.GpsNetworkNotEnabled)
                    .SetAcceptLabel(Shared.Core.Resources.Strings.BtnSetting)
                    .SetAcceptAction(popup =>
                    {
                        FuseLocationService.OpenLocationSettings();
                    })
                    .ShowAsync();
                return;
            }

            if (!SessionStore.CurrentLocation.IsOrigin())
            {
                _gpsLoadedProcess.MoveCamera(SessionStore.CurrentLat, SessionStore.CurrentLng, true);
                return;
            }

            var location = await FuseLocationService.GetLocationWaitingAsync();
            if (!location.IsOrigin())
            {
                SessionStore.CurrentLocation =
                    new Xamarin.Forms.GoogleMaps.Position(location.Latitude, location.Longitude);
                _gpsLoadedProcess.MoveCamera(SessionStore.CurrentLat, SessionStore.CurrentLng, true);
            }
            else
            {
                // No fix could be obtained, so the camera stays where it is and only a dismiss
                // dialog is shown.
                UnitDialog.Current.SetMessage(Strings.AddressNotLocation).SetAcceptLabel(Strings.BtnDismiss).ShowAsync();
            }
        }

        private void TappedConfirmAddress()
        {
            if (!IsReadyAddress)
            {
                return;
            }
            // Origin coordinates count as no pickup chosen.
            if (SourceAddress.Model == null || SourceAddress.Model.IsOrigin())
            {
                Toast.Show(Strings.PleaseSelectPickupPoint, ToastDuration.Long);
                return;
            }
            SessionStore.ActiveBooked.Comment = Note.Model;
            SessionStore.ActiveBooked.SrcAddress = SourceAddress.Model.ToBaAddress();
            // A blank formatted address is labelled with the generic PickupPoint string and its
            // Name is emptied.
            if (string.IsNullOrWhiteSpace(SessionStore.ActiveBooked.SrcAddress.FormattedAddress))
            {
                SessionStore.ActiveBooked.SrcAddress.Name = string.Empty;
                SessionStore.ActiveBooked.SrcAddress.FormattedAddress = Strings.PickupPoint;
            }
            // Leaves the page first, then hands the stored address and note to the caller's
            // HandleAddress.
            PageMap.Back();
            Param.HandleAddress(SessionStore.ActiveBooked.SrcAddress, Note.Model);
        }

        /// <summary>
        /// Looks up addresses near position. IsError counts a missing list, or one with no
        /// available entry, as failure, so OnComplete only runs with at least one available
        /// address. Both branches select the first entry, resize the list and redraw markers, and
        /// OnFinish makes the address ready again. Coordinates are sent as floats.
        /// </summary>
        private async void GetAddressFromLocation(Xamarin.Forms.GoogleMaps.Position position)
        {
            var request = new GetAddressNearbyRequest
            {
                Lat = position.Latitude.Float(),
                Lng = position.Longitude.Float()
            };
            await new GetAddressNearbyController()
                .OnSubscribe(request)
                .IsError(response => response.Data?.Models?.Where(address => address.IsAvailable()).Empty() ?? true)
                .OnError((_, __) =>
                {
                    // Falls back to a matching history entry. Without one,
                    // GetNearbyAddressFromHistory calls UpdateAddress with the bare coordinates,
                    // and that adds them as the only entry because DataSource was just cleared.
                    // The camera is not moved on this path.
                    DataSource.Clear();
                    GetNearbyAddressFromHistory(request.Lat, request.Lng);
                    var firstItem = DataSource.FirstOrDefault();
                    if (firstItem != null)
                    {
                        firstItem.IsSelected = true;
                        UpdateAddress(firstItem);
                    }

                    UpdateHeight();
                    DrawMapAndMove();
                })
                .OnFinish(() => IsReadyAddress = true)
                .OnComplete(response =>
                {
                    DataSource =
                        response.Models.Where(address => address.IsAvailable()).Select(address => new CfAddressVm(address))
                            .ToObservableCollection();
                    // With fewer than five results, e.g. three, a matching history entry is
                    // inserted at index 0 and so becomes the selected first item. Without a match,
                    // the fallback UpdateAddress only sets the title and text, because DataSource
                    // is non-empty, and the first item just below overwrites them.
                    if (DataSource.Count < 5)
                    {
                        GetNearbyAddressFromHistory(request.Lat, request.Lng);
                    }

                    var firstItem = DataSource.FirstOrDefault();
                    if (firstItem != null)
                    {
                        firstItem.IsSelected = true;
                        UpdateAddress(firstItem);
                        // Moving without the update flag keeps the idle this move causes from
                        // starting another lookup.
                        _gpsLoadedProcess.MoveCamera(firstItem.Lat, firstItem.Lng);
                    }

                    UpdateHeight();
                    DrawMapAndMove();
                });
        }

        /// <summary>
        /// Picks the first stored history entry whose CalculateDistance result times 1000 is under
        /// 10: a result of 0.008 gives 8 and matches, while 0.012 gives 12 and does not. A match is
        /// inserted at the front with its own icon; otherwise the bare coordinates become the
        /// source address.
        /// </summary>
        private void GetNearbyAddressFromHistory(double lat, double lng)
        {
            var lastHistory = ConfirmAddressHistoryDao.GetAll().FirstOrDefault(addressHistory =>
                (Utils.CalculateDistance(lat, lng, addressHistory.AddressLatitude,
                    addressHistory.AddressLongitude) * 1000) < 10);
            if (lastHistory is { })
            {
                var historyItem = new CfAddressVm(new Address
                {
                    Lat = lastHistory.AddressLatitude,
                    Lng = lastHistory.AddressLongitude,
                    Name = lastHistory.AddressName,
                    FormattedAddress = lastHistory.FormatAddress
                })
                {
                    Icon = "\uF1DA"
                };
                DataSource.Insert(0, historyItem);
            }
            else
            {
                UpdateAddress(new Address
                {
                    Lat = (float)lat,
                    Lng = (float)lng
                });
            }
        }

        /// <summary>
        /// A blank name or formatted address falls back to PickupPoint; an address with only
        /// coordinates shows PickupPoint as both title and text. The model gets a fresh CfAddressVm
        /// carrying the displayed formatted address. The model is appended only when DataSource is
        /// empty, which guarantees the list and the markers at least one entry.
        /// </summary>
        private void UpdateAddress(Address address)
        {
            SourceAddress.Title = string.IsNullOrWhiteSpace(address.Name) ? Strings.PickupPoint : address.Name;
            var formattedAddress = string.IsNullOrWhiteSpace(address.FormattedAddress)
                ? Strings.PickupPoint
                : address.FormattedAddress;
            SourceAddress.Text = formattedAddress;
            SourceAddress.Model = new CfAddressVm(address)
            {
                FormattedAddress = formattedAddress
            };
            if (!DataSource.Any())
            {
                DataSource.Add(SourceAddress.Model);
            }
        }

        /// <summary>
        /// Copies the four shown fields into an Address so the selection goes through the same
        /// fallback rules as other addresses.
        /// </summary>
        private void UpdateAddress(CfAddressVm selectedItem)
        {
            var address = new Address
            {
                Lat = selectedItem.Lat,
                Lng = selectedItem.Lng,
                FormattedAddress = selectedItem.FormattedAddress,
                Name = selectedItem.Name
            };
            UpdateAddress(address);
        }

        /// <summary>
        /// Re-tapping the selected item does nothing. Clearing every flag first keeps a single
        /// selection. The camera move skips the address update, so the list is not replaced by a
        /// new lookup.
        /// </summary>
        private void ItemTappedExecute(CfAddressVm selectedItem)
        {
            if (selectedItem.IsSelected)
            {
                return;
            }

            DataSource.ForEach(item => item.IsSelected = false);
            selectedItem.IsSelected = true;
            UpdateAddress(selectedItem);
            _gpsLoadedProcess.MoveCamera(selectedItem.Lat, selectedItem.Lng);
        }

        /// <summary>
        /// Clearing first avoids stacking duplicate markers. Each marker carries its item as the
        /// tag that OnPinClickedAction reads back.
        /// </summary>
        private void DrawMapAndMove()
        {
            MapManager.Clear();
            DataSource.ForEach(item => MapManager.DrawPickupMarker(item.Lat, item.Lng, item));
        }

        /// <summary>
        /// Shows every row up to two and caps taller lists at two and a half rows. With
        /// ItemHeightRequest 60, two items give 120, and seven items give 150.
        /// </summary>
        private void UpdateHeight()
        {
            var countAddressNearBy = DataSource.Count();
            if (countAddressNearBy < 3)
            {
                ListHeightRequest = (ItemHeightRequest) * (countAddressNearBy);
            }
            else
            {
                ListHeightRequest = (ItemHeightRequest) * (2.5);
            }
        }

        /// <summary>
        /// Ties camera idles to nearby lookups. _lastPosition and _lockCameraIdled decide whether
        /// an idle comes from a plain programmatic move, which is skipped, or from a user drag or
        /// update-address move, which triggers GetAddressFromLocation.
        /// </summary>
        public class GpsChangeMapProcess : GpsLoadedProcess
        {
            public GpsChangeMapProcess(ConfirmSourceAddressViewModel vm) : base(vm)
            {
                // Removing the handler before adding it keeps this instance attached at most once.
                MapView.CameraIdled -= MapViewOnCameraIdled;
                MapView.CameraIdled += MapViewOnCameraIdled;
            }

            /// <summary>
            /// Resolved on every access through the view model's current MapManager.
            /// </summary>
            private Map MapView => Vm.MapManager.MapView;

            public override void MoveCamera(double lat, double lng, bool isUpdateAddress = false)
            {
                if (isUpdateAddress)
                {
                    MoveCameraWithUpdateAddress(lat, lng);
                }
                else
                {
                    // Recording the target before moving lets MapViewOnCameraIdled recognise the
                    // resulting idle by distance as no move; a move that updates the address is
                    // looked up there.
                    _lastPosition = new Xamarin.Forms.GoogleMaps.Position(lat, lng);
                    MoveCameraNotUpdateAddress(lat, lng);
                }
            }

            private Xamarin.Forms.GoogleMaps.Position _lastPosition;
            /// <summary>
            /// Starting locked means the first idle far from _lastPosition, such as the one from
            /// the initial camera move, is skipped instead of repeating the lookup
            /// GetPositionSucceed already started.
            /// </summary>
            private bool _lockCameraIdled = true;

            private void MoveCameraNotUpdateAddress(double lat, double lng)
            {
                _lockCameraIdled = true;
                Vm.MapManager.MoveCameraToMyLocation(lat, lng);
            }

            private void MoveCameraWithUpdateAddress(double lat, double lng)
            {
                _lockCameraIdled = false;
                Vm.MapManager.MoveCameraToMyLocation(lat, lng);
            }

            /// <summary>
            /// An idle within 5 of _lastPosition counts as arrival at a target recorded by
            /// MoveCamera and only clears the lock. Otherwise the target becomes _lastPosition: a
            /// locked idle just unlocks, and an unlocked one marks the address not ready and looks
            /// it up. For example, after MoveCamera(a, b) the idle at (a, b) is within 5, so no
            /// lookup runs, while a later drag far away finds the lock clear and triggers one.
            /// </summary>
            private void MapViewOnCameraIdled(object sender, CameraIdledEventArgs e)
            {
                if (e?.Position == null)
                {
                    return;
                }

                var distance = SphericalUtil.ComputeDistanceBetween(
                    e.Position.Target.Latitude, e.Position.Target.Longitude,
                    _lastPosition.Latitude, _lastPosition.Longitude);
                if (distance < 5)
                {
                    _lockCameraIdled = false;
                    return;
                }

                _lastPosition = e.Position.Target;
                if (_lockCameraIdled)
                {
                    _lockCameraIdled = false;
                    return;
                }

                Vm.IsReadyAddress = false;
                Vm.GetAddressFromLocation(e.Position.Target);
            }
        }

        /// <summary>
        /// Loads the first position. Its MoveCamera does nothing, so camera moves that depend on
        /// the process only take effect after the swap to GpsChangeMapProcess.
        /// </summary>
        public class GpsLoadedProcess
        {
            protected readonly ConfirmSourceAddressViewModel Vm;

            public GpsLoadedProcess(ConfirmSourceAddressViewModel vm)
            {
                Vm = vm;
            }

            /// <summary>
            /// Prefers the coordinates set by UpdateParam, then the stored session location, and
            /// only waits for GPS when both are at the origin.
            /// </summary>
            public void LoadGps()
            {
                var positionDefault = Vm.SourceAddress.Model.Position;
                if (positionDefault.IsOrigin())
                {
                    if (!SessionStore.CurrentLocation.IsOrigin())
                    {
                        GetPositionSucceed(SessionStore.CurrentLat, SessionStore.CurrentLng);
                        return;
                    }

                    WaitGps();
                }
                else
                {
                    GetPositionSucceed(positionDefault.Latitude, positionDefault.Longitude);
                }
            }

            /// <summary>
            /// Passes WaitGps a check that stays true while SessionStore has no location. A true
            /// status loads the session position. Otherwise a dialog offers Retry, which restarts
            /// the wait, or cancel, which leaves through BackPressedExecute and so also resets the
            /// booking's address and prices.
            /// </summary>
            private void WaitGps()
            {
                new WaitGps().Start(status =>
                {
                    if (status)
                    {
                        GetPositionSucceed(SessionStore.CurrentLat, SessionStore.CurrentLng);
                    }
                    else
                    {
                        PairDialog.Current.SetMessage(Strings.AddressNotLocation)
                            .SetCancelAction(popup =>
                            {
                                Vm.BackPressedExecute();
                            })
                            .SetAcceptLabel(Strings.BtnRetry)
                            .SetAcceptAction(
                                popup => { WaitGps(); })
                            .ShowAsync();
                    }
                }, () => SessionStore.CurrentLocation.IsOrigin());
            }

            /// <summary>
            /// Moves the camera and starts the nearby lookup without waiting for it, then has the
            /// view model replace its process with a GpsChangeMapProcess, so later MoveCamera calls
            /// go to that new process.
            /// </summary>
            private void GetPositionSucceed(double currentLat, double currentLng)
            {
                Vm.MapManager.MoveCameraToMyLocation(currentLat, currentLng);
                Vm.GetAddressFromLocation(new Xamarin.Forms.GoogleMaps.Position(currentLat, currentLng));
                Task.Delay(500);
                Vm.OnLoadPositionSucceed();
            }

            /// <summary>
            /// Intentionally empty here; only GpsChangeMapProcess moves the camera.
            /// </summary>
            public virtual void MoveCamera(double lat, double lng, bool isUpdateAddress = false)
            {
            }
        }

        #endregion Flow
    }
}
