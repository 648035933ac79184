/*
 * A page view model holding one bindable list. Its tap command passes the raw parameter to
 * TappedItem.TryGet, and only a parameter that yields an item of type T reaches ItemTappedExecute.
 */
using System.Collections.ObjectModel;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// Page view model around one list; a tap on a row reaches ItemTappedExecute.
    /// </summary>
    public class ListViewViewModel<T> : ViewModel
    {
        private ObservableCollection<T> _dataSet;

        public ListViewViewModel()
        {
            ListViewTapCommand = new DelegateCommand<object>(ListViewTap);
        }

        public ObservableCollection<T> DataSet
        {
            get => _dataSet;
            set => SetProperty(ref _dataSet, value);
        }

        public DelegateCommand<object> ListViewTapCommand { get; }

        /// <summary>
        /// Does nothing by default; subclasses override it to act on the tapped row.
        /// </summary>
        public virtual void ItemTappedExecute(T t)
        {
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
