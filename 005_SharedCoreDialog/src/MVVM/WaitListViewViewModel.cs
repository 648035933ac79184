using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// A wait view around a list that can be pulled to refresh and loads more rows at its end.
    /// Subclasses load in RefreshRequest and LoadMoreItemsRequest and end them with
    /// RefreshComplete or LoadMoreAndRefreshComplete.
    /// </summary>
    public class WaitListViewViewModel<T> : WaitViewViewModel
    {
        private ObservableCollection<T> _dataSet;
        private bool _isRefreshing;
        private bool _isLoadingMore;

        public WaitListViewViewModel()
        {
            ListViewTapCommand = new DelegateCommand<object>(ListViewTap);
            RefreshCommand = new DelegateCommand(Refresh);
            LoadMoreItemsCommand = new DelegateCommand<object>(LoadMoreItems);
        }

        public ObservableCollection<T> DataSet
        {
            get => _dataSet;
            set => SetProperty(ref _dataSet, value);
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public bool IsLoadingMore
        {
            get => _isLoadingMore;
            set => SetProperty(ref _isLoadingMore, value);
        }

        public DelegateCommand<object> ListViewTapCommand { get; }

        public DelegateCommand RefreshCommand { get; }

        public DelegateCommand<object> LoadMoreItemsCommand { get; }

        public virtual void ItemTappedExecute(T t)
        {
        }

        protected virtual Task RefreshRequest()
        {
            RefreshComplete();
            return Task.CompletedTask;
        }

        protected virtual Task LoadMoreItemsRequest(object obj)
        {
            IsLoadingMore = false;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows the list; a null data set shows no rows.
        /// </summary>
        public void SetSuccess(ObservableCollection<T> dataSet)
        {
            DataSet = dataSet;
            WaitState = WaitViewState.Content;
        }

        public void SetDataSuccess(IEnumerable<T> data)
        {
            SetSuccess(new ObservableCollection<T>(data));
        }

        /// <summary>
        /// Appends a further page to the rows already shown.
        /// </summary>
        public void LoadMoreSuccess(IEnumerable<T> data)
        {
            if (DataSet == null)
            {
                DataSet = new ObservableCollection<T>(data);
                return;
            }

            foreach (var item in data)
            {
                DataSet.Add(item);
            }
        }

        /// <summary>
        /// Empties the list and shows the message instead.
        /// </summary>
        public void SetNoResult(string message)
        {
            DataSet = new ObservableCollection<T>();
            ErrorAlert = message;
            WaitState = WaitViewState.NoResult;
        }

        public void RefreshComplete()
        {
            IsRefreshing = false;
        }

        public void LoadMoreAndRefreshComplete()
        {
            IsRefreshing = false;
            IsLoadingMore = false;
        }

        private async void Refresh()
        {
            IsRefreshing = true;
            await RefreshRequest();
        }

        private async void LoadMoreItems(object obj)
        {
            // The list asks again while it scrolls at its end; one page at a time is loaded.
            if (IsLoadingMore)
            {
                return;
            }

            IsLoadingMore = true;
            await LoadMoreItemsRequest(obj);
        }

        private void ListViewTap(object parameter)
        {
            if (TappedItem.TryGet<T>(parameter, out var item))
            {
                ItemTappedExecute(item);
            }
        }
    }
}
