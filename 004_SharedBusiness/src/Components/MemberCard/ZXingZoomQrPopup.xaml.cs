/*
 * Shows a member card's QR code text in a popup that the close button dismisses.
 */
using System;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard
{
    /// <summary>The QR code of the member card, enlarged for a reader.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZXingZoomQrPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ZXingZoomQrPopup(string qrCode)
        {
            InitializeComponent();
            // The label shows the code string exactly as it was passed in.
            QrCodeLabel.Text = qrCode;
        }

        private async void OnCloseClicked(object sender, EventArgs e)
        {
            // Closes the popup through the shared popup helper, as the other popups do.
            await LfPopupPage.DismissAsync();
        }
    }
}
