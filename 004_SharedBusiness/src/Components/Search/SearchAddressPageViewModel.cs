/*
 * A view model for an address search page that lets the user pick an address from autocomplete
 * results, recent and saved history, a map, or saved Home, Work and School entries. Each pick goes
 * to the caller through Param.HandleAddress. UpdateParam must run before OnCreateView,
 * OnAppearView or OnDisappearView, because it creates AutoCompleteVm and _process.
 * AddressDataSource is the shared in-memory list: UpdateSyncFavoriteAddress replaces it and
 * rebuilds the history list and the three favorite slots. ViewKind holds the current mode, None or
 * a favorite type, and every pick is passed to _process.InsertFavorite with that mode's
 * AddressHistoryType and ServerId.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Shared.Business.Base;
using Shared.Business.Components.Search.OnMap;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Core;
using Shared.Core.Constant;
using Shared.Core.Dependency;
using Shared.Core.Dialog;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Data.RealmEntity;
using Syncfusion.DataSource.Extensions;
using AddressSource = Shared.Business.Components.Search.SourceSearch;

namespace Shared.Business.Components.Search
{
    public class SearchAddressPageViewModel : BaseViewModel, ISearchAddressPageViewModel<AddressHistory>
    {
        private SfListViewViewModel<AddressHistoryViewModel> _addressHistory;
        private bool _isRefreshListView;
        /// <summary>
        /// Read once from ConfigParam in the constructor; it sets MoreAddress visibility,
        /// IsToolbarPin and whether _process is the sync or the local variant.
        /// </summary>
        private readonly AutoSearchType _autoSearchType;

        private AddressHistoryViewModel _homeAddressHistory;
        private AddressHistoryViewModel _workAddressHistory;
        private SearchPageKindViewModel _viewKind;
        /// <summary>
        /// All loaded address records. The history list and the Home, Work and School slots are
        /// built from it; it is never left null after UpdateSyncFavoriteAddress.
        /// </summary>
        private List<AddressHistory> AddressDataSource { get; set; }
        public DelegateCommand BackCommand { get; set; }
        public DelegateCommand SelectMapAddressCommand { get; set; }
        public DelegateCommand<AddressHistoryViewModel> TapStarCommand { get; set; }
        public DelegateCommand<AddressHistoryViewModel> TapRemoveCommand { get; set; }
        public DelegateCommand<object> ItemTapCommand { get; set; }

        /// <summary>
        /// Supplied by UpdateParam; the Back and HandleAddress callbacks are how results leave this
        /// page.
        /// </summary>
        public SearchAddressPageParams Param { private get; set; }

        public bool IsRefreshListView
        {
            get => _isRefreshListView;
            set => SetProperty(ref _isRefreshListView, value);
        }

        public SfListViewViewModel<AddressHistoryViewModel> AddressHistoryPriority
        {
            get => _addressHistory;
            set => SetProperty(ref _addressHistory, value);
        }

        public AddressHistoryViewModel HomeAddressHistory
        {
            get => _homeAddressHistory;
            set => SetProperty(ref _homeAddressHistory, value);
        }
        public AddressHistoryViewModel WorkAddressHistory
        {
            get => _workAddressHistory;
            set => SetProperty(ref _workAddressHistory, value);
        }
        public AddressHistoryViewModel SchoolAddressHistory
        {
            get => _schoolAddressHistory;
            set => SetProperty(ref _schoolAddressHistory, value);
        }

        public bool IsToolbarPin { get; set; }
        public SearchPageKindViewModel ViewKind
        {
            get => _viewKind;
            set => SetProperty(ref _viewKind, value);
        }
        public ViewViewModel MoreAddress { get; set; }

        private AddressHistoryViewModel _schoolAddressHistory;

        private AutoCompleteViewModel _autoCompleteVm;
        public AutoCompleteViewModel AutoCompleteVm
        {
            get => _autoCompleteVm;
            set => SetProperty(ref _autoCompleteVm, value);
        }

        private CrudAddressLocalProcess _process;
        /// <summary>
        /// The constructor builds the history list and favorite slots from AddressHistoryDao at
        /// once, but it creates neither AutoCompleteVm nor _process, so the favorite commands only
        /// work after UpdateParam.
        /// </summary>
        public SearchAddressPageViewModel()
        {
            _autoSearchType = ConfigParam.GetAutoSearchType();
            BackCommand = new DelegateCommand(OnBack);
            SelectMapAddressCommand = new DelegateCommand(SelectMapAddress);
            ItemTapCommand = new DelegateCommand<object>(OnSelectedAddress);
            TapStarCommand = new DelegateCommand<AddressHistoryViewModel>(OnChangeFavoriteAddressHistory);
            TapRemoveCommand = new DelegateCommand<AddressHistoryViewModel>(OnRemoveAddressHistory);

            MoreAddress = new ViewViewModel(() =>
            {
                PageMap.Next(new HighLightAddressPage(new SearchAddressPageParams
                {
                    HandleAddress = (address, textSearch) =>
                    {
                        // Forwards the current search box text, not the textSearch argument this
                        // callback receives.
                        Param.HandleAddress?.Invoke(address, AutoCompleteVm.SearchText.Text);
                    }
                }));
            })
            { IsVisible = _autoSearchType.IsHighLight };

            IsToolbarPin = _autoSearchType.IsToolbarPin;

            // The second argument is ignored by UpdateSyncFavoriteAddress.
            UpdateSyncFavoriteAddress(AddressHistoryDao.GetAll(), false);
        }

        public void UpdateParam(SearchAddressPageParams pageParams)
        {
            Param = pageParams;
            // The list is reloaded on each call, so a page reused with new parameters shows
            // current storage contents.
            UpdateSyncFavoriteAddress(AddressHistoryDao.GetAll(), false);
            AutoCompleteVm = new AutoCompleteViewModel(new AutoCompleteParam
            {
                AutoSearchType = _autoSearchType,
                OnTextChangeFinished = (addresses, isRemoveText) =>
                {
                    // A null result means there are no suggestions. If the text was cleared, the
                    // page resets to the default mode; otherwise the history list comes back, and
                    // favorites show only when no favorite is being edited.
                    if (addresses == null)
                    {
                        if (isRemoveText)
                        {
                            ShowSearchPageKindViewModel();
                        }
                        else
                        {
                            AddressHistoryPriority.IsVisible = true;
                            ViewKind.IsVisibleFavorite = ViewKind.FavoriteSearch == FavoriteSearch.None;
                        }
                    }
                    else
                    {
                        // While suggestions are shown, the history list and favorite slots are
                        // hidden.
                        AddressHistoryPriority.IsVisible = false;
                        ViewKind.IsVisibleFavorite = false;
                    }
                }
            })
            {
                Param = pageParams
            };


            ShowSearchPageKindViewModel();
            // Created last, after ViewKind exists, and replaced on every UpdateParam call.
            _process = _autoSearchType.IsSync ? new CrudAddressSyncProcess(this) : new CrudAddressLocalProcess(this);
        }

        private void ShowSearchPageKindViewModel()
        {
            // The default mode: the title and placeholder depend on whether the caller is picking
            // the From or the To address, and AddressHistoryType and ServerId are left unset.
            ViewKind = new SearchPageKindViewModel(FavoriteSearch.None)
            {
                Title = Param.Source == AddressSource.From
                    ? Strings.BookAddressFrom
                    : Strings.BookAddressTo,
                PlaceHolder = Param.Source == AddressSource.From
                    ? Strings.SSearchFromTitle
                    : Strings.SSearchToTitle
            };
        }

        /// <summary>
        /// Switches to Home edit mode. A following pick is stored as Home through InsertFavorite,
        /// carrying the existing record's ServerId, or null when no Home address is saved.
        /// </summary>
        private void ShowHomeAddressPage()
        {
            ViewKind = new SearchPageKindViewModel(FavoriteSearch.Home)
            {
                Title = Strings.SearchAddressHome,
                PlaceHolder = Strings.SSearchAddressHome,
                AddressHistoryType = AddressHistoryType.Home,
                ServerId = HomeAddressHistory.Model?.ServerId
            };
        }

        private void ShowWorkAddressPage()
        {
            ViewKind = new SearchPageKindViewModel(FavoriteSearch.Work)
            {
                Title = Strings.SearchAddressWorking,
                PlaceHolder = Strings.SSearchAddressWork,
                AddressHistoryType = AddressHistoryType.Work,
                ServerId = WorkAddressHistory.Model?.ServerId
            };
        }

        private void ShowSchoolAddressPage()
        {
            ViewKind = new SearchPageKindViewModel(FavoriteSearch.School)
            {
                Title = Strings.SearchAddressSchool,
                PlaceHolder = Strings.SSearchAddressSchool,
                AddressHistoryType = AddressHistoryType.School,
                ServerId = SchoolAddressHistory.Model?.ServerId
            };
        }
        /// <summary>
        /// Depends on UpdateParam having run; otherwise _process and AutoCompleteVm are null here.
        /// </summary>
        public override async void OnCreateView()
        {
            base.OnCreateView();
            _process.LoadDataFirstTime();
            AutoCompleteVm.OnCreateView();
        }

        /// <summary>
        /// Public entry that replaces the data source, treating null as empty, and rebuilds both
        /// the history list and the favorite slots.
        /// </summary>
        public void UpdateSyncFavoriteAddress(List<AddressHistory> addressHistories, bool isError = false)
        {
            AddressDataSource = addressHistories ?? new List<AddressHistory>();
            GetAddressPriority();
            ShowHomeAddress();
        }

        public override void OnAppearView()
        {
            AutoCompleteVm.OnAppearView();
        }

        public override void OnDisappearView()
        {

            AutoCompleteVm.OnDisappearView();
        }

        private void ShowHomeAddress()
        {
            // FirstOrDefault takes the first Home record if there are several. The display text is
            // the "add address" prompt when none exists. When the GET_BY_ADDRESS_NAME flag is on
            // and AddressName is not blank, it is AddressName; otherwise it is FormatAddress.
            var addressHistory = AddressDataSource?.FirstOrDefault(c => c.AddressType == AddressHistoryType.Home);
            HomeAddressHistory = new AddressHistoryViewModel
            {
                Model = addressHistory,
                AddressType = AddressHistoryType.Home,
                AddressDisplay = addressHistory == null
                    ? Strings.SearchAddAddress
                    : ConfigParam.GetBoolean("GET_BY_ADDRESS_NAME") && !string.IsNullOrWhiteSpace(addressHistory.AddressName)
                        ? addressHistory.AddressName
                        : addressHistory.FormatAddress,
                Text = Strings.SearchAddressHome,
                AddCommand = new DelegateCommand(AddHomeAddress),
                EditCommand = new DelegateCommand(ShowHomeAddressPage),
                RemoveCommand =
                    new DelegateCommand(() =>
                    {
                        // Removes the stored record first, then resets the slot's display to the
                        // empty text for this type.
                        _process.Remove(HomeAddressHistory.Model);
                        HomeAddressHistory.RemoveAddress(Strings.AddressHomeEmpty);
                    })
            };
            var workAddressHistory = AddressDataSource?.FirstOrDefault(c => c.AddressType == AddressHistoryType.Work);
            WorkAddressHistory = new AddressHistoryViewModel
            {
                Model = workAddressHistory,
                AddressType = AddressHistoryType.Work,
                AddressDisplay = workAddressHistory == null
                    ? Strings.SearchAddAddress
                    : ConfigParam.GetBoolean("GET_BY_ADDRESS_NAME") && !string.IsNullOrWhiteSpace(workAddressHistory.AddressName)
                        ? workAddressHistory.AddressName
                        : workAddressHistory.FormatAddress,
                Text = Strings.SearchAddressWorking,
                AddCommand = new DelegateCommand(AddWorkAddress),
                EditCommand = new DelegateCommand(ShowWorkAddressPage),
                RemoveCommand = new DelegateCommand(() =>
                {
                    _process.Remove(WorkAddressHistory.Model);
                    WorkAddressHistory.RemoveAddress(Strings.AddressWorkEmpty);
                })
            };
            var schoolAddressHistory = AddressDataSource?.FirstOrDefault(c => c.AddressType == AddressHistoryType.School);
            SchoolAddressHistory = new AddressHistoryViewModel
            {
                Model = schoolAddressHistory,
                AddressType = AddressHistoryType.School,
                AddressDisplay = schoolAddressHistory == null
                    ? Strings.SearchAddAddress
                    : ConfigParam.GetBoolean("GET_BY_ADDRESS_NAME") && !string.IsNullOrWhiteSpace(schoolAddressHistory.AddressName)
                        ? schoolAddressHistory.AddressName
                        : schoolAddressHistory.FormatAddress,
                Text = Strings.SearchAddressSchool,
                AddCommand = new DelegateCommand(() =>
                {
                    // Same rule as AddHomeAddress: with no saved School address the page enters
                    // School edit mode; otherwise it closes and hands the saved address to the
                    // caller.
                    if (SchoolAddressHistory.Model == null)
                    {
                        ShowSchoolAddressPage();
                    }
                    else
                    {
                        OnBack();
                        Param.HandleAddress?.Invoke(SchoolAddressHistory.Model.ConvertAddress(), AutoCompleteVm.SearchText.Text);
                    }
                }),
                EditCommand = new DelegateCommand(ShowSchoolAddressPage),
                RemoveCommand = new DelegateCommand(() =>
                {
                    _process.Remove(SchoolAddressHistory.Model);
                    SchoolAddressHistory.RemoveAddress(Strings.AddressSchoolEmpty);
                })
            };
        }


        private void GetAddressPriority()
        {
            // Reachable only if AddressDataSource was never set; it yields an empty, hidden list.
            if (AddressDataSource == null)
            {
                AddressHistoryPriority = new SfListViewViewModel<AddressHistoryViewModel>(OnSelectedHistoryAndNearBy)
                {
                    DataSet = new ObservableCollection<AddressHistoryViewModel>(),
                    IsVisible = false
                };
                return;
            }

            // Lazy query of up to 5 History records, newest UpdateDate first. Records with a blank
            // FormatAddress, or whose coordinates Utils.IsOrigin reports true, are skipped. It
            // runs only when AddRange enumerates it below.
            var result = AddressDataSource
                .Where(c => c.AddressType == AddressHistoryType.History)
                .Where(c => !string.IsNullOrWhiteSpace(c.FormatAddress))
                .Where(c => !Utils.IsOrigin(c.AddressLatitude, c.AddressLongitude))
                .OrderByDescending(c => c.UpdateDate).Take(5).Select(c => new AddressHistoryViewModel(c));

            // Search records get the same filters and the same limit of 5.
            var data = AddressDataSource
                .Where(c => c.AddressType == AddressHistoryType.Search)
                .Where(c => !string.IsNullOrWhiteSpace(c.FormatAddress))
                .Where(c => !Utils.IsOrigin(c.AddressLatitude, c.AddressLongitude))
                .OrderByDescending(c => c.UpdateDate).Take(5).Select(c => new AddressHistoryViewModel(c)).ToList();

            // Search records come first, then History records, so the list holds at most 10 rows.
            // For example, 3 Search and 2 History records give 5 rows, a HeightRequest of 5 * 60 =
            // 300, and a visible list; zero rows hide it.
            data.AddRange(result);
            AddressHistoryPriority = new SfListViewViewModel<AddressHistoryViewModel>(OnSelectedHistoryAndNearBy)
            {
                DataSet = data.ToObservableCollection(),
                HeightRequest = data.Count * 60,
                IsVisible = data.Count > 0
            };
        }
        private void OnBack()
        {
            Param.Back?.Invoke();
        }

        private async void SelectMapAddress()
        {
            NativeHelperService.Current.CloseKeyboard();
            // Closes the keyboard first, then opens the map picker with the current mode, so a map
            // pick is stored under the same favorite type and ServerId.
            await PageMap.Navigation.PushModalAsync(new SearchAddressOnMapModal(new SearchAddressPageParams
            {
                CurrentAddress = Param.CurrentAddress,
                DefaultAddress = Param.DefaultAddress,
                Source = Param.Source,
                FavoriteSearch = ViewKind.FavoriteSearch,
                Title = ViewKind.Title,
                Back = () =>
                {
                    // Back pops both the page stack and the modal.
                    PageMap.Back();
                    PageMap.Navigation.PopModalAsync();
                },
                HandleAddress = async (address, s) =>
                {
                    // Here the caller is notified before the favorite is stored, the reverse of
                    // the order used for list taps.
                    Param.HandleAddress?.Invoke(address, AutoCompleteVm.SearchText.Text);
                    await _process.InsertFavorite(address, ViewKind.AddressHistoryType, ViewKind.ServerId);
                }
            }));
        }

        private async void OnSelectedAddress(object obj)
        {
            var value = obj as Syncfusion.ListView.XForms.ItemTappedEventArgs;
            // Only taps on Record items are handled; other item types, such as headers, and any
            // other argument types are ignored.
            if (value == null || value.ItemType != Syncfusion.ListView.XForms.ItemType.Record)
                return;

            // Place details are fetched for a Clone of the tapped BaAddress. A null result shows a
            // toast and leaves the page open.
            var newAddress = await AutoCompleteVm.GetPlaceDetail((BaAddress)((BaAddress)value.ItemData).Clone(), _autoSearchType);
            if (newAddress == null)
            {
                Toast.Show(Strings.AddressNotLocation);
                return;
            }
            // The address is stored first, then the page closes, then the caller receives the
            // address together with the current search text.
            await _process.InsertFavorite(newAddress, ViewKind.AddressHistoryType, ViewKind.ServerId);
            OnBack();
            Param.HandleAddress?.Invoke(newAddress, AutoCompleteVm.SearchText.Text);
        }

        private async void OnSelectedHistoryAndNearBy(AddressHistoryViewModel addressHistoryViewModel)
        {
            if (addressHistoryViewModel == null)
                return;
            // Builds a BaAddress from the history record, with no detail lookup, then follows the
            // same store, close, hand back sequence as OnSelectedAddress.
            var new_address = new BaAddress(addressHistoryViewModel.Model);
            await _process.InsertFavorite(new_address, ViewKind.AddressHistoryType, ViewKind.ServerId);
            OnBack();
            Param.HandleAddress?.Invoke(new_address, AutoCompleteVm.SearchText.Text);
        }

        private void OnChangeFavoriteAddressHistory(AddressHistoryViewModel data)
        {
            // IsRefreshListView brackets the rebuild, going true then false, so a view bound to it
            // sees the change.
            IsRefreshListView = true;
            // The star toggles a record between Search and History and leaves other types alone.
            // The rebuild below reads AddressType from AddressDataSource, which moves the record
            // between the two groups.
            if (data.Model.AddressType == AddressHistoryType.Search)
                data.Model.AddressType = AddressHistoryType.History;
            else if (data.Model.AddressType == AddressHistoryType.History)
                data.Model.AddressType = AddressHistoryType.Search;
            _process.Update(data.Model);
            GetAddressPriority();
            IsRefreshListView = false;
        }

        private void OnRemoveAddressHistory(AddressHistoryViewModel data)
        {
            IsRefreshListView = true;
            // The record is dropped from memory, from _process and from AddressHistoryDao by Id
            // before the list is rebuilt, so it does not reappear.
            AddressDataSource?.Remove(data.Model);
            _process.Remove(data.Model);
            AddressHistoryDao.Delete(data.Model.Id);
            GetAddressPriority();
            IsRefreshListView = false;
        }

        private void AddHomeAddress()
        {
            // With no saved Home address this enters Home edit mode; otherwise it closes the page
            // and returns the saved address, converted by ConvertAddress, with the current search
            // text.
            if (HomeAddressHistory.Model == null)
            {
                ShowHomeAddressPage();
            }
            else
            {
                OnBack();
                Param.HandleAddress?.Invoke(HomeAddressHistory.Model.ConvertAddress(), AutoCompleteVm.SearchText.Text);
            }
        }

        private void AddWorkAddress()
        {
            if (WorkAddressHistory.Model == null)
            {
                ShowWorkAddressPage();
            }
            else
            {
                OnBack();
                Param.HandleAddress?.Invoke(WorkAddressHistory.Model.ConvertAddress(), AutoCompleteVm.SearchText.Text);
            }
        }
    }
}
