/*
 * Shows at most one full-screen spinner at a time and takes it down again. Show skips creating a
 * second while the last one created is still showing. Dismiss removes that same instance from the
 * popup stack.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Shared.Core.Widget;
using Xamarin.Forms;

namespace Shared.Core.Dialog
{
    /// <summary>A spinner alone over the screen, one at a time.</summary>
    public class WaitCircle : PopupPage
    {
        private static WaitCircle _showing;

        private WaitCircle()
        {
            CloseWhenBackgroundIsClicked = false;
            Content = new ActivityIndicator { IsRunning = true, VerticalOptions = LayoutOptions.Center };
        }

        public static Task Show()
        {
            // A repeated Show while the spinner is up returns at once, without stacking another.
            if (_showing != null && LfPopupPage.IsShowing(_showing))
                return Task.CompletedTask;
            _showing = new WaitCircle();
            return LfPopupPage.Show(_showing);
        }

        public static Task Dismiss() =>
            _showing == null ? Task.CompletedTask : PopupNavigation.Instance.RemovePageAsync(_showing);
    }
}
