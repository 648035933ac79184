using System;
using System.Collections.ObjectModel;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// A list inside a page: its rows, sizes and visibility, and the tap on a row, which is passed
    /// to tapItem; setDelayClick throttles the taps in milliseconds.
    /// </summary>
    public class SfListViewViewModel<T> : BindableBase
    {
        private readonly Action<T> _tapItem;
        private ObservableCollection<T> _dataSet;
        private double _itemSize;
        // -1 is Xamarin.Forms' "not requested", so an unset height leaves the list its own height.
        private double _heightRequest = -1;
        private bool _isVisible = true;

        public SfListViewViewModel(Action<T> tapItem, long setDelayClick = 0)
        {
            _tapItem = tapItem;
            TapCommand = new DelegateCommand<object>(Tap, setDelayClick);
        }

        public ObservableCollection<T> DataSet
        {
            get => _dataSet;
            set => SetProperty(ref _dataSet, value);
        }

        public double ItemSize
        {
            get => _itemSize;
            set => SetProperty(ref _itemSize, value);
        }

        public double HeightRequest
        {
            get => _heightRequest;
            set => SetProperty(ref _heightRequest, value);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        public DelegateCommand<object> TapCommand { get; }

        private void Tap(object parameter)
        {
            if (TappedItem.TryGet<T>(parameter, out var item))
            {
                _tapItem(item);
            }
        }
    }
}
