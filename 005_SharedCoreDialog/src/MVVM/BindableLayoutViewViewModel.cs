using System;
using System.Collections.ObjectModel;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// The rows of a bindable layout and the tap on a row, which is passed to tapItem;
    /// setDelayClick throttles the taps in milliseconds.
    /// </summary>
    public class BindableLayoutViewViewModel<T> : BindableBase
    {
        private readonly Action<T> _tapItem;
        private ObservableCollection<T> _dataSet;

        public BindableLayoutViewViewModel(Action<T> tapItem, long setDelayClick)
        {
            _tapItem = tapItem;
            TapItemCommand = new DelegateCommand<object>(TapItem, setDelayClick);
        }

        public ObservableCollection<T> DataSet
        {
            get => _dataSet;
            set => SetProperty(ref _dataSet, value);
        }

        public DelegateCommand<object> TapItemCommand { get; }

        private void TapItem(object parameter)
        {
            if (TappedItem.TryGet<T>(parameter, out var item))
            {
                _tapItem(item);
            }
        }
    }
}
