/*
 * Builds the rows of an address picker page: fixed Home, Work and School rows on top, then up to
 * five of the most recently updated favourites, plus a separate list of highlight places read from
 * storage. UpdateParam has to run before OnCreateView, because it is the only place that stores
 * the page parameters and picks the sync or local CRUD process that OnCreateView then loads.
 * Tapping a row with a usable address goes back and hands the address to the caller's callback.
 * Tapping an empty row, or editing, opens the add-favourite modal; its result is saved through the
 * process, and CrudSucceed then applies it to the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared.Core.MVVM;
using Shared.Business.Components.Dashboard;
using Shared.Business.Resources;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Syncfusion.DataSource.Extensions;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Business.Components.Search;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.Utilities;
using AddressHistoryType = Shared.Data.RealmEntity.AddressHistoryType;

namespace Shared.Business.Components.HighlightLocation
{
    public class HighlightLocationPageV2ViewModel : ListViewViewModel<AddressHistoryV2ViewModel>, ISearchAddressPageViewModel<AddressHistory>
    {
        /// <summary>
        /// Assigned only in UpdateParam, from the auto-search config, and given this view model;
        /// the sync variant is stored through the local type.
        /// </summary>
        private CrudAddressLocalProcess _process;

        /// <summary>
        /// Set in UpdateParam; ItemTappedExecute and HighLightTapItem dereference it directly,
        /// while OpenAddFavouriteLocationModal reads it with null checks.
        /// </summary>
        private HighlightLocationPageParams Param { get; set; }

        public DelegateCommand<AddressHistoryV2ViewModel> DeleteFavouriteCommand { get; set; }
        public DelegateCommand<AddressHistoryV2ViewModel> ItemTappedCommand { get; set; }
        public DelegateCommand<AddressHistoryV2ViewModel> EditFavouriteCommand { get; set; }
        public DelegateCommand AddFavouriteCommand { get; set; }

        public SfListViewViewModel<DashboardHighLight> HighLightPlaces { get; set; }

        public HighlightLocationPageV2ViewModel()
        {
            // Starts empty so the list has a collection to bind to before UpdateParam fills it.
            DataSet = new System.Collections.ObjectModel.ObservableCollection<AddressHistoryV2ViewModel>();
            EditFavouriteCommand = new DelegateCommand<AddressHistoryV2ViewModel>(EditFavouriteExecute, 500);
            AddFavouriteCommand = new DelegateCommand(AddFavouriteExecute, 500);
            DeleteFavouriteCommand = new DelegateCommand<AddressHistoryV2ViewModel>(DeleteFavouriteExecute, 500);
            ItemTappedCommand = new DelegateCommand<AddressHistoryV2ViewModel>(ItemTappedExecute, 500);
            HighLightPlaces = new SfListViewViewModel<DashboardHighLight>(HighLightTapItem, 2000);
        }

        public override void OnCreateView()
        {
            base.OnCreateView();
            _process.LoadDataFirstTime();
        }

        /// <summary>
        /// Keeps favourites with a non-blank formatted address and non-origin coordinates, newest
        /// UpdateDate first, capped at five, then inserts Home, Work and School at indices 0, 1 and
        /// 2. For example, seven valid favourites give 3 + 5 = 8 rows.
        /// </summary>
        public void UpdateSyncFavoriteAddress(List<AddressHistory> addressHistories, bool isError = false)
        {
            DataSet = addressHistories?.Where(item => item.AddressType == AddressHistoryType.Favorite)
                .Where(c => !string.IsNullOrWhiteSpace(c.FormatAddress))
                .Where(c => !Utils.IsOrigin(c.AddressLatitude, c.AddressLongitude))
                .OrderByDescending(c => c.UpdateDate)
                .Select(e => new AddressHistoryV2ViewModel(e))
                .Take(5).ToObservableCollection();

            // A null input leaves the query result null; resetting it here still yields the three
            // fixed rows, all showing the add-address text.
            if (DataSet == null) DataSet = new System.Collections.ObjectModel.ObservableCollection<AddressHistoryV2ViewModel>();

            //Insert nhà riêng
            var data = addressHistories?.FirstOrDefault(c =>
                    c.AddressType == AddressHistoryType.Home);

            string displayAddress0;
            // When no Home entry exists, a history carrying only the type stands in, so the row
            // keeps its kind for a later edit; with several Home entries only the first is used.
            if (data == null)
            {
                data = new AddressHistory()
                {
                    AddressType = AddressHistoryType.Home
                };
                displayAddress0 = Strings.SearchAddAddress;
            }
            else
            {
                displayAddress0 = ConfigParam.GetBoolean("GET_BY_ADDRESS_NAME") && !string.IsNullOrWhiteSpace(data.AddressName)
                    ? data.AddressName
                    : data.FormatAddress;
            }

            // The initializer replaces the Text that the constructor took from GetAddressName with
            // the fixed label for this slot.
            DataSet.Insert(0, new AddressHistoryV2ViewModel(data)
            {
                AddressDisplay = displayAddress0,
                Text = Strings.SearchAddressHome
            });

            //Insert công ty
            var data1 = addressHistories?.FirstOrDefault(c =>
                c.AddressType == AddressHistoryType.Work);

            string displayAddress1;
            if (data1 == null)
            {
                data1 = new AddressHistory()
                {
                    AddressType = AddressHistoryType.Work
                };
                displayAddress1 = Strings.SearchAddAddress;
            }
            else
            {
                displayAddress1 = ConfigParam.GetBoolean("GET_BY_ADDRESS_NAME") && !string.IsNullOrWhiteSpace(data1.AddressName)
                    ? data1.AddressName
                    : data1.FormatAddress;
            }

            DataSet.Insert(1, new AddressHistoryV2ViewModel(data1)
            {
                AddressDisplay = displayAddress1,
                Text = Strings.SearchAddressWorking
            });

            //Insert Trường học
            var data2 = addressHistories?.FirstOrDefault(c =>
                c.AddressType == AddressHistoryType.School);

            string displayAddress2;
            if (data2 == null)
            {
                data2 = new AddressHistory()
                {
                    AddressType = AddressHistoryType.School
                };
                displayAddress2 = Strings.SearchAddAddress;
            }
            else
            {
                displayAddress2 = ConfigParam.GetBoolean("GET_BY_ADDRESS_NAME") && !string.IsNullOrWhiteSpace(data2.AddressName)
                    ? data2.AddressName
                    : data2.FormatAddress;
            }

            DataSet.Insert(2, new AddressHistoryV2ViewModel(data2)
            {
                AddressDisplay = displayAddress2,
                Text = Strings.SearchAddressSchool
            });


            // Highlight places come from their own DAO and are rebuilt on every call, independent
            // of the favourites.
            var lst = HighLightAddressDao.All();
            HighLightPlaces.DataSet = lst?.Select(DashboardHighLight.Map).ToObservableCollection();

            if (!HighLightPlaces.DataSet.Empty())
            {
                // The cell size is computed only when there is something to show.
                HighLightPlaces.ItemSize = CalcItemSize();
            }
        }


        /// <summary>
        /// The current address is passed only when the row has a model and both coordinates are
        /// nonzero. Otherwise the modal falls back to the page's addresses and offers no delete.
        /// The save keeps the row's own type and its existing ServerId, which is null for an empty
        /// row.
        /// </summary>
        private void EditFavouriteExecute(AddressHistoryV2ViewModel obj)
        {
            BaAddress address = null;
            if (obj.Model != null && obj.Model.AddressLatitude != 0 && obj.Model.AddressLongitude != 0)
            {
                address = new BaAddress(obj.Model);
            }

            OpenAddFavouriteLocationModal(address, (address2, textSearch) =>
            {
                _process.InsertFavorite(address2, obj.AddressType, obj.Model?.ServerId, (isSucceed, serverId) => CrudSucceed(obj, isSucceed, address2, serverId));
            }, obj.AddressType, () => { DeleteFavouriteExecute(obj); });
        }

        /// <summary>
        /// New favourites start with no address and no delete option; passing a null old row makes
        /// CrudSucceed append a new row.
        /// </summary>
        private void AddFavouriteExecute()
        {
            OpenAddFavouriteLocationModal(null,
                                          (address2, textSearch) =>
                                          {
                                              _process.InsertFavorite(address2, AddressHistoryType.Favorite, null, (isSucceed, serverId) => CrudSucceed(null, isSucceed, address2, serverId));
                                          }, AddressHistoryType.Favorite,
                                          null);
        }

        private void CrudSucceed(AddressHistoryV2ViewModel oldVm, bool isSucceed, BaAddress newAddress, string serverId)
        {
            // On failure the rows are left as they were and only a toast is shown.
            if (!isSucceed)
            {
                Toast.Show(Strings.UpdateFailed);
                return;
            }

            // The rebuilt history keeps the kind of the row it replaces (a new row is a
            // favourite), so a later edit saves it under that kind again.
            var address = new AddressHistory
            {
                AddressType = oldVm?.AddressType ?? AddressHistoryType.Favorite,
                AddressName = newAddress.Name,
                CustomName = newAddress.CustomName,
                FormatAddress = newAddress.FormattedAddress,
                AddressLatitude = newAddress.Lat,
                AddressLongitude = newAddress.Lng,
                ServerId = serverId
            };

            // An added row goes to the end, outside the five-favourite cap, which applies only
            // when the list is rebuilt; its icon is the same glyph the dictionary maps to
            // Favorite.
            if (oldVm == null)
            {
                var vm = new AddressHistoryV2ViewModel(address) { Text = address.CustomName, Icon = "\uf005" };
                DataSet.Add(vm);
                return;
            }

            // An edited row is updated in place: the display always uses the formatted address,
            // ignoring the address-name setting, and Text becomes the custom name, which replaces
            // a fixed row's label.
            oldVm.AddressDisplay = newAddress.FormattedAddress;
            oldVm.Text = newAddress.CustomName;
            oldVm.Model = address;
        }

        private void DeleteFavouriteExecute(AddressHistoryV2ViewModel obj)
        {
            // The stored record is removed first; the row update below does not depend on its
            // outcome.
            _process.Remove(obj.Model);

            // Fixed rows are never removed. They lose their model and show the add-address text,
            // so the next tap on them routes to edit.
            if (obj.AddressType == AddressHistoryType.Home || obj.AddressType == AddressHistoryType.Work || obj.AddressType == AddressHistoryType.School)
            {
                obj.Model = null;
                obj.AddressDisplay = Strings.SearchAddAddress;
                return;
            }

            DataSet.Remove(obj);
        }

        public override void ItemTappedExecute(AddressHistoryV2ViewModel vm)
        {
            // Only a model with a formatted address and non-origin coordinates counts as chosen;
            // the page goes back before the callback receives it.
            if (vm.Model != null && !string.IsNullOrWhiteSpace(vm.Model.FormatAddress) && !Utils.IsOrigin(vm.Model.AddressLatitude, vm.Model.AddressLongitude))
            {
                PageMap.Back();
                Param.Callback?.Invoke(vm.Model);
            }
            else
            {
                EditFavouriteExecute(vm);
            }
        }

        #region Action

        /// <summary>
        /// Builds a throwaway history from the tapped place, using its name as the formatted
        /// address when its address is blank; it only invokes the callback and does not navigate.
        /// </summary>
        private async void HighLightTapItem(DashboardHighLight itemData)
        {
            Param.Callback?.Invoke(new AddressHistory
            {
                AddressLatitude = itemData.Lat,
                AddressLongitude = itemData.Lng,
                AddressName = itemData.Name,
                CustomName = itemData.CustomName,
                FormatAddress = !string.IsNullOrWhiteSpace(itemData.Address) ? itemData.Address : itemData.Name
            });
        }

        /// <summary>
        /// A given address overrides both the current and default addresses; without one, both come
        /// from the page parameters. Delete is offered only for a non-null, non-origin address, and
        /// the custom name is empty when there is no address.
        /// </summary>
        public void OpenAddFavouriteLocationModal(BaAddress address, Action<BaAddress, string> handleAddress, AddressHistoryType type, Action deleteAddressCallback)
        {
            PageMap.Next(new AddFavouriteLocationModal(new AddFavouriteLocationParams
            {
                AddressHistoryType = type,
                CurrentAddress = address ?? Param?.CurrentAddress,
                DefaultAddress = address ?? Param?.DefaultAddress,
                Source = SourceSearch.To,
                FavoriteSearch = FavoriteSearch.None,
                Back = PageMap.Back,
                HandleAddress = handleAddress,
                DeleteAddressCallback = address == null || address.IsOrigin() ? null : deleteAddressCallback,
                CustomLocationName = address != null ? address.CustomName : ""
            }));
        }

        #endregion

        public double CalcItemSize()
        {
            // For a device width of 390 this gives (390 - 30) / 2 + 70 = 250.
            return ((Utils.DeviceWidth - 30) / 2) + 70;
        }

        public void UpdateParam(HighlightLocationPageParams param)
        {
            Param = param;

            // The search type decides whether changes go through the sync process or stay local;
            // the favourites are then filled from all stored histories.
            var type = ConfigParam.GetAutoSearchType();
            _process = type.IsSync ? new CrudAddressSyncProcess(this) : new CrudAddressLocalProcess(this);

            UpdateSyncFavoriteAddress(AddressHistoryDao.GetAll());
        }
    }

    public partial class AddressHistoryV2ViewModel : LabelViewModel<string, AddressHistory>
    {
        /// <summary>
        /// Icon glyph per address type; the constructor looks each row's icon up here by the
        /// model's type.
        /// </summary>
        static Dictionary<AddressHistoryType, string> iconDictionary = new Dictionary<AddressHistoryType, string>()
        {
            {  AddressHistoryType.Favorite, "\uf005"},
            {  AddressHistoryType.AutoRecent, "\uf1da"},
            {  AddressHistoryType.School, "\uf549"},
            {  AddressHistoryType.Work, "\uf0b1"},
            {  AddressHistoryType.Home, "\uf015"}
        };

        private string _addressDisplay;
        public string AddressDisplay
        {
            get => _addressDisplay;
            set => SetProperty(ref _addressDisplay, value);
        }

        private string _icon;
        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        /// <summary>
        /// Set in the constructor: yellow for favourites, white for every other type.
        /// </summary>
        public Xamarin.Forms.Color StarColor
        {
            get => _starColor;
            set => SetProperty(ref _starColor, value);
        }

        /// <summary>
        /// Copied from the model once and left unchanged when Model is replaced or cleared, so
        /// delete and save keep treating the row as its original kind.
        /// </summary>
        public AddressHistoryType AddressType { get; set; }

        /// <summary>
        /// The model must be non-null because it is read immediately. The display text uses the
        /// address name when GET_BY_ADDRESS_NAME is on and the name is not blank, otherwise the
        /// formatted address.
        /// </summary>
        public AddressHistoryV2ViewModel(AddressHistory model) : base()
        {
            Model = model;
            Text = model.GetAddressName();
            AddressDisplay = ConfigParam.GetBoolean("GET_BY_ADDRESS_NAME") && !string.IsNullOrWhiteSpace(model.AddressName)
                ? model.AddressName
                : model.FormatAddress;
            Icon = iconDictionary.TryGet(model.AddressType);
            AddressType = model.AddressType;
            StarColor = model.AddressType == AddressHistoryType.Favorite ? Colors.ColorYellowMain : Xamarin.Forms.Color.White;
        }
    }

    /// <summary>
    /// Supplied by the opener: fallback addresses for the modal and the callback that receives the
    /// chosen address.
    /// </summary>
    public class HighlightLocationPageParams
    {
        public BaAddress CurrentAddress { get; set; }
        public BaAddress DefaultAddress { get; set; }
        public Action<AddressHistory> Callback { get; set; }
    }
}
