using System;
using System.Collections.ObjectModel;

namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>A list to choose one of: its title, its items, and where the item tapped goes.</summary>
    public class RadioListParams<T>
    {
        public string Title { get; set; }

        public ObservableCollection<PaymentMethodItem<T>> DataSource { get; set; }

        public Action<PaymentMethodItem<T>> ItemClick { get; set; }
    }
}
