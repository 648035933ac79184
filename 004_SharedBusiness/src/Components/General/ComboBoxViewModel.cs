using System.Collections.ObjectModel;
using Shared.Core.MVVM;

namespace Shared.Business.Components.General
{
    /// <summary>A combo box: its choices (DataSource) and the one picked (SelectedItem).</summary>
    public class ComboBoxViewModel<T> : ViewViewModel
    {
        private ComboBoxItemViewModel<T> _selectedItem;

        public ObservableCollection<ComboBoxItemViewModel<T>> DataSource { get; } = new ObservableCollection<ComboBoxItemViewModel<T>>();

        public ComboBoxItemViewModel<T> SelectedItem
        {
            get => _selectedItem;
            set
            {
                SetProperty(ref _selectedItem, value);
                // The picked item shows with the combo box's "specific" template.
                foreach (var item in DataSource)
                    item.IsSelected = item == value;
            }
        }
    }

    /// <summary>One choice of a combo box: the shown Name and the value it stands for (Model).</summary>
    public class ComboBoxItemViewModel<T> : ViewViewModel<T>
    {
        public string Name { get; set; }
    }
}
