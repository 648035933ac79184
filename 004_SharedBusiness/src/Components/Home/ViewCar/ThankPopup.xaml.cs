using System;
using System.Threading.Tasks;
using Shared.Business.Components.Home.Main;
using Shared.Business.Storage;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.ViewCar
{
    /// <summary>The thanks at the end of a trip, in the texts of the trip's flow (taxi or delivery).</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThankPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ThankPopup(TripResource resource)
        {
            InitializeComponent();
            MessageLabel.Text = resource.BookDoneSuccessful;
        }

        /// <summary>A null resource takes the active booking's, else the taxi texts.</summary>
        public static Task Show(TripResource resource = null)
        {
            return LfPopupPage.Show(new ThankPopup(resource ?? SessionStore.ActiveBooked.Resource ?? new TripResource()));
        }

        private async void OnCloseClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
        }
    }
}
