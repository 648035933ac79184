using System;
using System.Threading.Tasks;
using Shared.Business.Components.Dashboard;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// A route that is explained rather than booked: its banner and text, its phone to call and
    /// its web page, each when the route has one.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoutePopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public RoutePopup(RoutePopupModel model)
        {
            InitializeComponent();
            BindingContext = model;
        }

        public static Task Show(RoutePopupModel model)
        {
            return LfPopupPage.Show(new RoutePopup(model));
        }

        private void OnPhoneClicked(object sender, EventArgs e)
        {
            Utils.CallPhone(((RoutePopupModel)BindingContext).Phone);
        }

        private async void OnLinkClicked(object sender, EventArgs e)
        {
            await Browser.OpenAsync(((RoutePopupModel)BindingContext).Link);
        }

        private async void OnCloseClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
        }
    }
}
