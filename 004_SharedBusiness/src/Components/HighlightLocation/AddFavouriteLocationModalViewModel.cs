/*
 * Drives a modal screen where the user picks a point by dragging a map or by text search and saves
 * it under a name. UpdateParam must run before OnCreateView: it stores the params and entry, sets
 * the title, name and marker look, chooses the start position and takes the map's MapManager,
 * which OnCreateView then uses to hook camera events and center the camera. Two modes share
 * _mapPosition: in map mode each camera stop reverse-geocodes the center into the search text, and
 * in text mode the autocomplete list is shown and a tapped result moves the map. Confirm builds a
 * BaAddress from the search text, name and _mapPosition and passes it to Param.HandleAddress.
 */
using System;
using System.Collections.ObjectModel;
using Shared.Business.Base;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Business.Models.Extender;
using Shared.Business.Resources;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Connect.ApiCore;
using Shared.Connect.Http;
using Shared.Core;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.JLocation;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Shared.Business.Components.Search;
using Shared.Data.RealmEntity;
using Syncfusion.ListView.XForms;
using Strings = Shared.Business.Resources.Strings;
using Colors = Shared.Business.Resources.Colors;
using Images = Shared.Business.Resources.Images;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;

namespace Shared.Business.Components.HighlightLocation
{
	public class AddFavouriteLocationModalViewModel : BaseViewModel
	{
		public AutoCompleteViewModel AutoCompleteVm { get; set; }
		/// <summary>
		/// The getter is private, so only UpdateParam supplies it; commands that read Param
		/// (confirm, delete) need UpdateParam to have run first.
		/// </summary>
		public AddFavouriteLocationParams Param { private get; set; }

		public DelegateCommand TapMyLocationCommand { get; set; }
		public DelegateCommand ConfirmAddressCommand { get; set; }
		public DelegateCommand DeleteAddressCommand { get; set; }
		public DelegateCommand BackCommand { get; set; }
		public DelegateCommand ChangeSearchTypeCommand { get; set; }
		public ViewViewModel DeleteLocationNameViewModel { get; set; }
		public DelegateCommand<object> ItemTapCommand { get; set; }
		public DelegateCommand FocusedCommand { get; set; }

		private Position _myLocation;
		public Position MyLocation
		{
			get => _myLocation;
			set => SetProperty(ref _myLocation, value);
		}

		private string _headerTitle;
		public string HeaderTitle
		{
			get => _headerTitle;
			set => SetProperty(ref _headerTitle, value);
		}

		private string _confirmTitle;
		public string ConfirmTitle
		{
			get => _confirmTitle;
			set => SetProperty(ref _confirmTitle, value);
		}

		/// <summary>
		/// Place name from the last autocomplete selection, sent as Name on confirm; reverse
		/// geocoding never sets it, so it stays empty for points picked only on the map.
		/// </summary>
		private string _originalName = string.Empty;

		private EntryViewModel<string> _customName;
		private Position _mapPosition;
		private bool _showActionConfirm;
		private ImageViewModel _centerImage;
		private Color _iconColor;
		private bool _isLocationNameEditable;
		private bool _isCustomLocationName;
		private bool _isVisibleSearchResult;
		private bool _isVisibleDelete;
		private string _searchTypeIcon;
		/// <summary>
		/// Read once from config and used both by the autocomplete view model and by place-detail
		/// lookups in OnSelectedAddress.
		/// </summary>
		private readonly AutoSearchType _autoSearchType;
		private string _addressTypeIcon;

		public EntryViewModel<string> CustomName
		{
			get => _customName;
			set => SetProperty(ref _customName, value);
		}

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

		/// <summary>
		/// Lets the first camera stop skip geocoding when the search text was prefilled from an
		/// address; UpdateParam clears it on iOS.
		/// </summary>
		bool _isFirstTime = true;

		public bool ShowActionConfirm
		{
			get => _showActionConfirm;
			set => SetProperty(ref _showActionConfirm, value);
		}

		public bool IsLocationNameEditable
		{
			get => _isLocationNameEditable;
			set => SetProperty(ref _isLocationNameEditable, value);
		}

		public bool IsVisibleSearchResult
		{
			get => _isVisibleSearchResult;
			set => SetProperty(ref _isVisibleSearchResult, value);
		}

		public bool IsVisibleDelete
		{
			get => _isVisibleDelete;
			set => SetProperty(ref _isVisibleDelete, value);
		}

		public bool IsCustomLocationName
		{
			get => _isCustomLocationName;
			set => SetProperty(ref _isCustomLocationName, value);
		}

		public string SearchTypeIcon
		{
			get => _searchTypeIcon;
			set => SetProperty(ref _searchTypeIcon, value);
		}

		public string AddressTypeIcon
		{
			get => _addressTypeIcon;
			set => SetProperty(ref _addressTypeIcon, value);
		}

		/// <summary>
		/// Set in UpdateParam and focused by ChangeToSearchByText, so text mode cannot be entered
		/// before UpdateParam.
		/// </summary>
		private JEntry SearchTextEntry { get; set; }
        public MapManager MapManager { get; set; }

		public AddFavouriteLocationModalViewModel()
		{
			_autoSearchType = ConfigParam.GetAutoSearchType();
			TapMyLocationCommand = new DelegateCommand(TapMyLocationExecute);
			ConfirmAddressCommand = new DelegateCommand(TappedConfirmAddress);
			DeleteAddressCommand = new DelegateCommand(DeleteFavouriteAddressExecute);
			BackCommand = new DelegateCommand(() => OnBackButtonPressed());
			FocusedCommand = new DelegateCommand(ChangeToSearchByText);
			ChangeSearchTypeCommand = new DelegateCommand(ChangeSearchTypeExecute);
			ItemTapCommand = new DelegateCommand<object>(OnSelectedAddress);

			// Starts in map mode; the same icon is restored whenever the screen returns to map
			// mode.
			SearchTypeIcon = "\uF5A0";
			// ShouldUseAutoComplete makes autocomplete search only while the result list is
			// visible, so text written by reverse geocoding does not trigger a search.
			AutoCompleteVm = new AutoCompleteViewModel(new AutoCompleteParam
			{
				AutoSearchType = _autoSearchType,
				OnTextChangeFinished = OnTextChangeFinishedExecute,
				ShouldSearchAddress = ShouldUseAutoComplete
			});
			DeleteLocationNameViewModel = new ViewViewModel(DeleteLocationNameExecute);
			CustomName = new EntryViewModel<string>();
			// Turned off while a reverse-geocode request is running and back on when it finishes
			// or fails.
			ShowActionConfirm = true;
		}

		public void UpdateParam(AddFavouriteLocationParams pageParams, MapView xMap, JEntry entry)
		{
			Param = pageParams;
			SearchTextEntry = entry;

			// The delete button appears only when the caller supplies a delete callback.
			if (Param.DeleteAddressCallback != null)
			{
				IsVisibleDelete = true;
			}
			else
			{
				IsVisibleDelete = false;
			}

			// The name passed by the autocomplete is dropped and an empty string is forwarded to
			// the caller's HandleAddress.
			AutoCompleteVm.Param = new SearchAddressPageParams
			{
				CurrentAddress = Param.CurrentAddress,
				DefaultAddress = Param.DefaultAddress,
				Source = SourceSearch.To,
				FavoriteSearch = Param.FavoriteSearch,
				Back = PageMap.Back,
				HandleAddress = (address, name) =>
				{
					Param.HandleAddress(address, string.Empty);
				}
			};
			// Home, Work and School get a fixed, read-only name that also becomes the header
			// title; any other type uses the caller's custom name, which can be edited and
			// cleared.
			if (Param.AddressHistoryType == AddressHistoryType.Home || Param.AddressHistoryType == AddressHistoryType.Work || Param.AddressHistoryType == AddressHistoryType.School)
			{
				if (Param.AddressHistoryType == AddressHistoryType.Home)
				{
					CustomName.Text = Strings.SearchAddressHome;
                    AddressTypeIcon = "\uF015";
				}
				else if(Param.AddressHistoryType == AddressHistoryType.Work)
				{
					CustomName.Text = Strings.SearchAddressWorking;
                    AddressTypeIcon = "\uF0B1";
				}
				else if(Param.AddressHistoryType == AddressHistoryType.School)
				{
					CustomName.Text = Strings.SearchAddressSchool;
                    AddressTypeIcon = "\uF549";
				}
				HeaderTitle = CustomName.Text;
				IsLocationNameEditable = false;
				DeleteLocationNameViewModel.IsVisible = false;
			}
			else
			{
				CustomName.Text = Param.CustomLocationName;
				DeleteLocationNameViewModel.IsVisible = true;
				IsLocationNameEditable = true;
				HeaderTitle = Strings.FavoriteLocationDashboard;
                AddressTypeIcon = "\uF005";
			}

			// Only SourceSearch.From gets the start marker and primary color; every other source
			// gets the end marker.
			if (Param.Source == SourceSearch.From)
			{
				SetFromResource();
			}
			else
			{
				SetEndResource();
			}

			ConfirmTitle = Strings.SavePoint;

			// The zoom is read per platform; without the ZOOM_MAP config the ZoomMap defaults apply.
			ZoomMap zoomMap = ConfigParam.GetZoomMap();
			// The zoom value follows the running platform.
			var zoom = Utils.iOS ? zoomMap.iOS : zoomMap.Android;
			var currentAddress = Param.CurrentAddress;
			// Start position priority: a usable current address (also fills the search text), then
			// the device location, then a usable default address (also fills the text), then
			// Constants.DefaultLocation. "Usable" means non-null, not at origin and with a
			// non-empty formatted address.
			if (currentAddress == null || currentAddress.IsOrigin() || string.IsNullOrEmpty(currentAddress.FormattedAddress))
			{
				if (SessionStore.CurrentLocation.IsOrigin())
				{
					var defaultAddress = Param.DefaultAddress;
					if (defaultAddress == null || defaultAddress.IsOrigin() || string.IsNullOrEmpty(defaultAddress.FormattedAddress))
					{
						_mapPosition = Constants.DefaultLocation;
					}
					else
					{
						_mapPosition = new Position(defaultAddress.Lat, defaultAddress.Lng);
						AutoCompleteVm.SearchText.Text = defaultAddress.FormattedAddress;
					}
				}
				else
				{
					_mapPosition = SessionStore.CurrentLocation;
				}
			}
			else
			{
				_mapPosition = new Position(currentAddress.Lat, currentAddress.Lng);
				AutoCompleteVm.SearchText.Text = currentAddress.FormattedAddress;
			}

			xMap.InitialPosition = _mapPosition;
			xMap.InitialZoom = zoom;

			MapManager = xMap.MapManager;

			// On iOS the first camera stop is not skipped, and if no address text was prefilled
			// the start position is geocoded right away.
			if (Utils.iOS)
			{
				_isFirstTime = false;
				if (string.IsNullOrWhiteSpace(AutoCompleteVm.SearchText.Text))
				{
					GetAddressFromLocation(_mapPosition.Latitude, _mapPosition.Longitude);
				}
			}
		}

		/// <summary>
		/// Removing the handler before adding it keeps repeated calls from subscribing twice.
		/// MapManager must already be set by UpdateParam.
		/// </summary>
		public override void OnCreateView()
		{
			base.OnCreateView();
            MapManager.MapView.CameraIdled -= MapViewOnCameraIdled;
            MapManager.MapView.CameraIdled += MapViewOnCameraIdled;
            MapManager.MoveCameraToMyLocation(_mapPosition.Latitude, _mapPosition.Longitude);
			MyLocation = _mapPosition;
		}

		private bool ShouldUseAutoComplete()
		{
			return IsVisibleSearchResult;
		}

		/// <summary>
		/// Runs the caller's delete callback, then closes the screen.
		/// </summary>
		private void DeleteFavouriteAddressExecute()
		{
			Param.DeleteAddressCallback?.Invoke();
			PageMap.Back();
		}

		/// <summary>
		/// Clearing Model as well as Text lets the next selection or geocode fill the name again,
		/// since those only overwrite an empty or unedited name.
		/// </summary>
		private void DeleteLocationNameExecute()
		{
			CustomName.Text = string.Empty;
			CustomName.Model = string.Empty;
		}

		/// <summary>
		/// Only a cleared text with no results reacts: the clear button hides and the screen
		/// switches to text mode, focusing the entry.
		/// </summary>
		void OnTextChangeFinishedExecute(ObservableCollection<BaAddress> baAddresses, bool isRemoveText)
		{
			if (baAddresses == null && isRemoveText)
			{
				AutoCompleteVm.DeleteAddressViewModel.IsVisible = false;
				ChangeToSearchByText();
			}
		}

		/// <summary>
		/// Always reports the press as handled; in text mode it returns to map mode and re-geocodes
		/// instead of closing.
		/// </summary>
		public override bool OnBackButtonPressed()
		{
			if (IsVisibleSearchResult)
			{
				ChangeToSearchOnMap();
			}
			else
			{
				PageMap.Back();
			}
			return true;
		}

		/// <summary>
		/// Taps on anything other than a Record item, or on a null item, are ignored; the place
		/// detail is then fetched, and a null result shows a toast and leaves the position
		/// unchanged.
		/// </summary>
		async void OnSelectedAddress(object obj)
		{
			if (!(obj is ItemTappedEventArgs args) || args.ItemType != ItemType.Record)
			{
				return;
            }
            var address = (BaAddress)args.ItemData;
            if (address == null)
            {
                return;
            }
            var selectAddress = await AutoCompleteVm.GetPlaceDetail(address, _autoSearchType);
			if (selectAddress == null)
			{
				Toast.Show(Strings.AddressNotLocation);
				return;
			}
			AutoCompleteVm.SearchText.Text = address.FormattedAddress;
            _originalName = selectAddress.Name;
            // The name is replaced only when empty or still equal to the last auto-filled value in
            // Model. Example: Model "Central Park" and Text "Central Park" is replaced; Text
            // edited to "Gym" is kept.
            if (string.IsNullOrWhiteSpace(CustomName.Text) || CustomName.Text.Equals(CustomName.Model))
			{
				var name = selectAddress.Name;
				CustomName.Text = name;
				CustomName.Model = name;
				DeleteLocationNameViewModel.IsVisible = !string.IsNullOrWhiteSpace(name);
			}
			SearchTypeIcon = "\uF5A0";

			_mapPosition = new Position(selectAddress.Lat, selectAddress.Lng);
			// IsVisibleSearchResult is still true here, so a CameraIdled raised by this move only
			// leaves text mode and keeps the selected text instead of geocoding over it.
			MapManager.MoveCenterCamera(selectAddress.Lat, selectAddress.Lng);
		}

		private void ChangeSearchTypeExecute()
		{
			if (!IsVisibleSearchResult)
			{
				ChangeToSearchByText();
			}
			else
			{
				ChangeToSearchOnMap();
			}
		}

		/// <summary>
		/// Re-geocoding _mapPosition replaces whatever was typed with the address of the current
		/// map center.
		/// </summary>
		void ChangeToSearchOnMap()
		{
			IsVisibleSearchResult = false;
			SearchTypeIcon = "\uF5A0";
			GetAddressFromLocation(_mapPosition.Latitude, _mapPosition.Longitude);
		}

		/// <summary>
		/// Clears the search text before showing the list so the previous address is not searched.
		/// </summary>
		void ChangeToSearchByText()
		{
			SearchTypeIcon = "\uF002";
			AutoCompleteVm.SearchText.Text = string.Empty;
			SearchTextEntry.Focus();
			IsVisibleSearchResult = true;
		}

		/// <summary>
		/// Order matters: the first-stop skip, then leaving text mode without geocoding, then the
		/// loading text, and only with a camera position does geocoding run. A null event or
		/// position leaves a fixed message and keeps the old _mapPosition.
		/// </summary>
		private void MapViewOnCameraIdled(object sender, CameraIdledEventArgs e)
		{
            if (_isFirstTime && !string.IsNullOrWhiteSpace(AutoCompleteVm.SearchText.Text))
            {
                _isFirstTime = false;
                return;
            }
            _isFirstTime = false;
            if (IsVisibleSearchResult)
			{
				IsVisibleSearchResult = false;
				return;
			}
			AutoCompleteVm.SearchText.Text = Strings.AddressLoadding;
            if (e?.Position == null)
			{
				AutoCompleteVm.SearchText.Text = Strings.BookSearchLatLngPoint;
                return;
			}
			_mapPosition = e.Position.Target;
			GetAddressFromLocation(_mapPosition.Latitude, _mapPosition.Longitude);
		}

		/// <summary>
		/// With no cached device location it waits for one; a fix is stored in SessionStore and
		/// centered, otherwise the camera returns to _mapPosition and a toast is shown.
		/// </summary>
		private async void TapMyLocationExecute()
		{
            if (SessionStore.CurrentLocation.IsOrigin())
            {
                var location = await FuseLocationService.GetLocationWaitingAsync();
                // there is the current position
                if (!location.IsOrigin())
                {
                    SessionStore.CurrentLocation = new Position(location.Latitude, location.Longitude);
                    MapManager.MoveCameraToMyLocation(SessionStore.CurrentLat, SessionStore.CurrentLng);
                }
                else //there is not current position
                {
                    MapManager.MoveCameraToMyLocation(_mapPosition.Latitude, _mapPosition.Longitude);
                    Toast.Show(Strings.AddressNotLocation);
                }
            }
            else
            {
				MapManager.MoveCameraToMyLocation(SessionStore.CurrentLat, SessionStore.CurrentLng);
            }
		}

		/// <summary>
		/// The name is checked before the address, so at most one message shows. Coordinates are
		/// narrowed with Float(), and Param.Back runs before the address is handed to the caller.
		/// </summary>
		private void TappedConfirmAddress()
		{
			if (string.IsNullOrWhiteSpace(CustomName.Text))
			{
				Toast.Show(Strings.PleaseEnterLocationName);
				return;
			}

			if (string.IsNullOrWhiteSpace(AutoCompleteVm.SearchText.Text))
			{
				Toast.Show(Strings.PleaseEnterAddress);
				return;
			}

			var address = new BaAddress
			{
				FormattedAddress = AutoCompleteVm.SearchText.Text,
                Name = _originalName,
                CustomName = CustomName.Text,
                Lat = _mapPosition.Latitude.Float(),
				Lng = _mapPosition.Longitude.Float()
			};
			Param.Back?.Invoke();
			Param.HandleAddress(address, "");
			Toast.Show(Strings.SavePointSucceed);
		}

		void SetFromResource()
		{
			IconColor = Colors.Primary;
			CenterImage = new ImageViewModel
			{
				Source = Images.IcMarkerStart,
				TintColor = Constants.IsMarkerTintColor ? IconColor : Color.Transparent
			};
		}

		void SetEndResource()
		{
			IconColor = Colors.Second;
			CenterImage = new ImageViewModel
			{
				Source = Images.IcMarkerEnd,
				TintColor = Constants.IsMarkerTintColor ? IconColor : Color.Transparent
			};
		}

		/// <summary>
		/// Confirm stays hidden until the request ends; both the error and complete paths show it
		/// again. An empty geocode result shows Strings.PinPoint, and the name is filled by the
		/// same empty-or-unedited rule as a selection.
		/// </summary>
		private async void GetAddressFromLocation(double lat, double lng)
		{
			ShowActionConfirm = false;
			var location = new BaGeocodingRequest
			{
				Lat = lat.Float(),
				Lng = lng.Float()
			};

			await new GetAddressController().OnSubscribe(location).OnError((errorCode, response) =>
			{
				AutoCompleteVm.SearchText.Text = Strings.BookSearchLatLngPoint;
				ShowActionConfirm = true;
			}).OnComplete(response =>
			{
				var address = UiUtils.GetAddress(response);
				AutoCompleteVm.SearchText.Text = string.IsNullOrWhiteSpace(address) ? Strings.PinPoint : address;
                if (string.IsNullOrWhiteSpace(CustomName.Text) || CustomName.Text.Equals(CustomName.Model))
                {
                    var customName = UiUtils.GetThreeSegment(response);
                    CustomName.Model = customName;
                    CustomName.Text = customName;
                }
                ShowActionConfirm = true;
			});
		}
	}

	/// <summary>
	/// Filled by the caller before UpdateParam. HandleAddress is called without a null check on
	/// confirm, while Back and DeleteAddressCallback are optional and the latter also decides
	/// whether delete is offered.
	/// </summary>
	public class AddFavouriteLocationParams
	{
		public SourceSearch Source { get; set; }
		public FavoriteSearch FavoriteSearch { get; set; }
		public string Title { get; set; }
		public BaAddress CurrentAddress { get; set; }
		public BaAddress DefaultAddress { get; set; }
		public Action<BaAddress, string> HandleAddress { get; set; }
		public Action DeleteAddressCallback { get; set; }
		public Action Back { get; set; }
		public string SearchText { get; set; }
		public int Distance { get; set; }
		public AddressHistoryType AddressHistoryType { get; set; }
		public string CustomLocationName { get; set; }
	}
}
