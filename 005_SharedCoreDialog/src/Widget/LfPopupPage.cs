using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace Shared.Core.Widget
{
    /// <summary>
    /// Shows and closes popups on the popup stack, over the pages.
    /// </summary>
    public static class LfPopupPage
    {
        public static Task Show(PopupPage page) => PushAsync(page);

        /// <summary>Shows without waiting for the popup to open.</summary>
        public static void ShowAsync(PopupPage page) => _ = PushAsync(page);

        public static Task PushAsync(PopupPage page) => PopupNavigation.Instance.PushAsync(page);

        /// <summary>Closes the popup on top; with none open it does nothing.</summary>
        public static Task DismissAsync() =>
            PopupNavigation.Instance.PopupStack.Any() ? PopupNavigation.Instance.PopAsync() : Task.CompletedTask;

        public static void Dismiss() => _ = DismissAsync();

        public static Task DismissAll() => PopupNavigation.Instance.PopAllAsync();

        public static bool IsShowing(PopupPage page) => PopupNavigation.Instance.PopupStack.Contains(page);
    }
}
