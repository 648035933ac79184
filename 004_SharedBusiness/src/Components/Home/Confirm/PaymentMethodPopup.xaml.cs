/*
 * Lists payment methods under a title and passes the one tapped to the caller once the popup has
 * closed. Show wraps the typed callback, so the list can hand back plain objects.
 */
using System;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>The payment methods to choose one of; the one tapped goes to the caller.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentMethodPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        private readonly Action<object> _itemClick;

        private PaymentMethodPopup(string title, System.Collections.IEnumerable items, Action<object> itemClick)
        {
            InitializeComponent();
            TitleLabel.Text = title;
            MethodList.ItemsSource = items;
            _itemClick = itemClick;
        }

        public static void Show<T>(RadioListParams<T> param)
        {
            // The cast holds because the list's items come from param.DataSource, which holds only
            // PaymentMethodItem<T>.
            LfPopupPage.ShowAsync(new PaymentMethodPopup(param.Title, param.DataSource,
                item => param.ItemClick?.Invoke((PaymentMethodItem<T>)item)));
        }

        private async void OnMethodTapped(object sender, ItemTappedEventArgs e)
        {
            // The popup is dismissed before the item is handed on, so the caller acts once it is
            // gone.
            await LfPopupPage.DismissAsync();
            _itemClick?.Invoke(e.Item);
        }

        private async void OnCloseClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
        }
    }
}
