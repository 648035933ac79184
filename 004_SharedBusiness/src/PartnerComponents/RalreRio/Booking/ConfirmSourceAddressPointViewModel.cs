/*
 * Lets the user confirm a pickup address on a map, either by panning the camera or by picking a
 * search result, and hands the result back to the caller. UpdateParam must run before
 * OnCreateView: it stores the parameters, seeds SourceAddress, sets the map's start position and
 * zoom, and subscribes to CameraIdled. Each camera stop, unless _lockCameraIdled is set,
 * reverse-geocodes the camera target through GetAddressController, and _addressRequestId lets late
 * replies be dropped. Confirming writes the note and address into SessionStore.ActiveBooked,
 * navigates back and calls Param.HandleAddress.
 */
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Components.Search;
using Shared.Business.Config;
using Shared.Business.Form;
using Shared.Business.Models;
using Shared.Business.Models.Extender;
using Shared.Business.PartnerComponents.RalreRio.SearchAddressPage;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Connect.ApiCore;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Http;
using Shared.Connect.Http.Core;
using Shared.Connect.Model;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.JLocation;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.PartnerComponents.RalreRio.Booking
{
    public class ConfirmSourceAddress1PointViewModel : ViewModel
    {
        private Position _myLocation;
        private LabelLabelViewModel<string, string, BaAddress> _sourceAddress;
        private LabelViewModel<string, string> _note;
        private MapManager _mapManager;
        /// <summary>
        /// When true, the next CameraIdled event is swallowed and the flag is cleared, so a camera
        /// move whose address is already known does not start a reverse-geocode.
        /// </summary>
        private bool _lockCameraIdled;
        private bool _isReadyAddress;
        /// <summary>
        /// Raised for each geocode request and each search pick. Callbacks compare their captured
        /// id with it and do nothing if it has moved on. For example, with request 3 in flight, a
        /// search pick sets it to 4, so the reply to request 3 is ignored.
        /// </summary>
        private int _addressRequestId;
        private ConfirmAddressParams Param { get; set; }

        public DelegateCommand TapMyLocationCommand { get; set; }

        public DelegateCommand ConfirmAddressCommand { get; set; }

        /// <summary>
        /// False while a geocode request is running and set back to true in OnFinish, on success or
        /// error. TappedConfirmAddress ignores taps while it is false.
        /// </summary>
        public bool IsReadyAddress
        {
            get => _isReadyAddress;
            set => SetProperty(ref _isReadyAddress, value);
        }

        public Position MyLocation
        {
            get => _myLocation;
            set => SetProperty(ref _myLocation, value);
        }

        public LabelLabelViewModel<string, string, BaAddress> SourceAddress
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

        public ConfirmSourceAddress1PointViewModel()
        {
            TapMyLocationCommand = new DelegateCommand(TapMyLocationExecute, 500);
            BackPressedCommand = new DelegateCommand(BackPressedExecute, 500);
            OpenSearchModalCommand = new DelegateCommand(OpenSearchModalExecute, 500);
            OpenNoteModalCommand = new DelegateCommand(OpenNoteModalExecute, 500);
            ConfirmAddressCommand = new DelegateCommand(TappedConfirmAddress, 2000);
            // Starts with an empty BaAddress so SourceAddress.Model is never null before
            // UpdateParam replaces it.
            SourceAddress = new LabelLabelViewModel<string, string, BaAddress>() { Model = new BaAddress() };
            // Text shows the example placeholder while Model stays empty. UpdateNote keeps the two
            // in step.
            Note = new LabelViewModel<string, string>() { Text = Strings.BookNoteExample, Model = string.Empty };
        }

        /// <summary>
        /// Must run before OnCreateView, which reads SourceAddress.Model.Position. The zoom value
        /// is chosen per platform from ConfigParam.
        /// </summary>
        public void UpdateParam(ConfirmAddressParams pageParams, MapView xMap)
        {
            Param = pageParams;
            SourceAddress.Model = new BaAddress(Param.CurrentAddress);
            var zoom = ConfigParam.GetZoomMap();
            var zoomValue = Utils.iOS ? zoom.iOS : zoom.Android;
            xMap.InitialPosition = SourceAddress.Model.Position;
            xMap.InitialZoom = zoomValue;
            MapManager = xMap.MapManager;
            // Removing the handler first keeps repeated UpdateParam calls from attaching it twice.
            MapManager.MapView.CameraIdled -= MapViewOnCameraIdled;
            MapManager.MapView.CameraIdled += MapViewOnCameraIdled;
        }

        public override async void OnCreateView()
        {
            // An origin position means no starting address, so the view waits for a GPS fix
            // instead of moving the camera.
            if (SourceAddress.Model.Position.IsOrigin())
            {
                WaitGps();
                return;
            }

            // After the 500 ms delay the camera moves with the lock cleared, so the idle event
            // that follows geocodes the starting position.
            await Task.Delay(500);

            MoveCameraWithUpdateAddress(
                SourceAddress.Model.Position.Latitude, SourceAddress.Model.Position.Longitude
            );
        }

        private void OpenSearchModalExecute()
        {
            PageMap.Next(new SearchAddressPageG7(new SearchAddressPageParams
            {
                CurrentAddress = SourceAddress?.Model ?? new BaAddress(),
                DefaultAddress = new Address
                {
                    Lat = SessionStore.CurrentLat.Float(),
                    Lng = SessionStore.CurrentLng.Float()
                },
                Source = SourceSearch.From,
                Back = () => PageMap.Back(),
                HandleAddress = (address, textSearch) =>
                {
                    // The camera moves with the lock set and the id raised, and then the search
                    // result is applied directly. The idle event therefore cannot overwrite it,
                    // and any pending geocode reply is discarded.
                    MoveCameraNotUpdateAddress(address.Lat, address.Lng);
                    UpdateAddress(address);
                },
            }));
        }

        private void MoveCameraNotUpdateAddress(double lat, double lng)
        {
            _addressRequestId++;
            _lockCameraIdled = true;
            MapManager.MoveCameraToMyLocation(lat, lng);
        }

        private void MoveCameraWithUpdateAddress(double lat, double lng)
        {
            // Clears the lock so the idle event after this move triggers a geocode.
            _lockCameraIdled = false;
            MapManager.MoveCameraToMyLocation(lat, lng);
        }

        /// <summary>
        /// Clears the address, promotion, vehicle price and price-increase list on the shared
        /// active booking before leaving. WaitGps's dialog also uses it as the cancel action.
        /// </summary>
        public void BackPressedExecute()
        {
            var activeBookedStore = SessionStore.ActiveBooked;
            activeBookedStore.ResetAddress();
            activeBookedStore.ResetPromotion();
            activeBookedStore.ResetVehiclePrice();
            activeBookedStore.CarTypeIncreasePrices = new List<PriceCarTypeItem>();
            PageMap.Back();
        }

        public override bool OnBackButtonPressed()
        {
            BackPressedExecute();
            // Returns true after navigating itself, so the press counts as handled here.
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
                Cancel = () => PageMap.Back()
            });
        }

        /// <summary>
        /// A blank or whitespace note puts back the placeholder text and empty model. In every case
        /// the editor page is closed.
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

        private void MapViewOnCameraIdled(object sender, CameraIdledEventArgs e)
        {
            if (_lockCameraIdled)
            {
                _lockCameraIdled = false;
                return;
            }

            // The labels switch to the loading text before the null check, so a missing position
            // leaves them showing it.
            SourceAddress.Title = Strings.AddressLoadding;
            SourceAddress.Text = Strings.AddressLoadding;

            if (e?.Position == null)
            {
                return;
            }

            // The camera target is the map centre, which is the point the user has panned to.
            GetAddressFromLocation(e.Position.Target);
        }

        private async void TapMyLocationExecute()
        {
            // With no cached location, the fused location service is asked once. If it also
            // returns origin, WaitGps takes over.
            if (SessionStore.CurrentLocation.IsOrigin())
            {
                var loc = await FuseLocationService.GetLocationWaitingAsync();
                if (!loc.IsOrigin())
                {
                    SessionStore.CurrentLocation = new Position(loc.Latitude, loc.Longitude);
                    MoveCameraWithUpdateAddress(SessionStore.CurrentLat, SessionStore.CurrentLng);
                }
                else
                {
                    WaitGps();
                }
            }
            else
            {
                MoveCameraWithUpdateAddress(SessionStore.CurrentLat, SessionStore.CurrentLng);
            }
        }

        private void WaitGps()
        {
            // The lock ignores the first idle event while waiting. A successful fix then clears it
            // through MoveCameraWithUpdateAddress.
            _lockCameraIdled = true;
            // The second lambda reports whether the location is still origin. The callback's
            // status picks the path: true moves to the now-known location, and false shows a
            // dialog whose retry calls WaitGps again and whose cancel backs out of the page.
            new WaitGps().Start(status =>
            {
                if (status)
                {
                    MoveCameraWithUpdateAddress(SessionStore.CurrentLat, SessionStore.CurrentLng);
                }
                else
                {
                    PairDialog.Current
                        .SetMessage(Strings.AddressNotLocation)
                        .SetCancelAction((popup) => BackPressedExecute())
                        .SetAcceptLabel(Strings.BtnRetry)
                        .SetAcceptAction((popup) => WaitGps())
                        .ShowAsync();
                }
            }, () => SessionStore.CurrentLocation.IsOrigin());
        }

        /// <summary>
        /// Taps are ignored while a geocode is pending. An empty or origin address shows a toast
        /// instead of confirming.
        /// </summary>
        private void TappedConfirmAddress()
        {
            if (!IsReadyAddress)
            {
                return;
            }

            if (SourceAddress.Model == null || SourceAddress.Model.IsOrigin())
            {
                Toast.Show("Yêu cầu chọn địa chỉ đón");
                return;
            }

            SessionStore.ActiveBooked.Comment = Note.Model;
            SessionStore.ActiveBooked.SrcAddress = SourceAddress.Model;
            // A blank formatted address is replaced by the PickupPoint label and the name is
            // cleared, on the same object stored in the session.
            if (string.IsNullOrWhiteSpace(SessionStore.ActiveBooked.SrcAddress.FormattedAddress))
            {
                SessionStore.ActiveBooked.SrcAddress.FormattedAddress = Strings.PickupPoint;
                SessionStore.ActiveBooked.SrcAddress.Name = string.Empty;
            }
            // Navigation back happens before the callback, which receives the session's address
            // object and the raw note model.
            PageMap.Back();
            Param.HandleAddress(SessionStore.ActiveBooked.SrcAddress, Note.Model);
        }

        private async void GetAddressFromLocation(Position position)
        {
            IsReadyAddress = false;
            // The id is raised before the request and captured, so only the newest request's
            // callbacks may update the address.
            var requestId = ++_addressRequestId;
            var request = new BaGeocodingRequest
            {
                Lat = position.Latitude.Float(),
                Lng = position.Longitude.Float()
            };
            await new GetAddressController()
                .OnSubscribe(request)
                .OnError((i, serialize) =>
                {
                    if (requestId != _addressRequestId) return;
                    // On error the address keeps only the coordinates, so UpdateAddress sets both
                    // Title and Text to PickupPoint.
                    UpdateAddress(new Address { Lat = request.Lat, Lng = request.Lng });
                })
                .OnFinish(() => { IsReadyAddress = true; })
                .OnComplete(response =>
                {
                    if (requestId != _addressRequestId) return;
                    UpdateAddress(new Address
                    {
                        Lat = request.Lat,
                        Lng = request.Lng,
                        FormattedAddress = UiUtils.GetAddress(response)
                    });
                });
        }

        /// <summary>
        /// The title comes from Name and the text from FormattedAddress, each falling back to
        /// PickupPoint when blank. The model is replaced by a new BaAddress built from the same
        /// address.
        /// </summary>
        private void UpdateAddress(Address address)
        {
            SourceAddress.Title =
                string.IsNullOrWhiteSpace(address.Name) ? Strings.PickupPoint : address.Name;
            SourceAddress.Text = string.IsNullOrWhiteSpace(address.FormattedAddress)
                ? Strings.PickupPoint
                : address.FormattedAddress;
            SourceAddress.Model = new BaAddress(address);
        }
    }

    /// <summary>
    /// CurrentAddress seeds the page's starting address. HandleAddress receives the confirmed
    /// address and the note text.
    /// </summary>
    public class ConfirmAddressParams
    {
        public BaAddress CurrentAddress { set; get; }
        public Action<BaAddress, string> HandleAddress { set; get; }
    }
}
