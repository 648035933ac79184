using System;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.GalteTix.Book.ViewCar
{
    /// <summary>Booking is closed outside the working hours: the notice and the hours ("From-To").</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OffTimePopupGalteTix : Rg.Plugins.Popup.Pages.PopupPage
    {
        public OffTimePopupGalteTix(string workTime)
        {
            InitializeComponent();
            WorkTimeLabel.Text = workTime;
        }

        private async void OnCloseClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
        }
    }
}
