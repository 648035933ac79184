using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Shared.Core.Widget;
using Xamarin.Forms;

namespace Shared.Core.Dialog
{
    /// <summary>
    /// A spinner with a message over the screen while a request runs; it cannot be tapped away,
    /// and LfPopupPage.DismissAsync closes it.
    /// </summary>
    public class WaitDialog : PopupPage
    {
        private WaitDialog(string message)
        {
            CloseWhenBackgroundIsClicked = false;
            Content = new Frame
            {
                VerticalOptions = LayoutOptions.Center,
                Margin = 32,
                Content = new StackLayout
                {
                    Children =
                    {
                        new ActivityIndicator { IsRunning = true },
                        new Label { Text = message, IsVisible = !string.IsNullOrEmpty(message), HorizontalTextAlignment = TextAlignment.Center }
                    }
                }
            };
        }

        public static Task Show(string message) => LfPopupPage.Show(new WaitDialog(message));
    }
}
