using System.Threading.Tasks;
using Xamarin.Forms;

namespace Shared.Core.Utilities
{
    /// <summary>Shows a page as a modal over the app's pages, and closes the top modal.</summary>
    public static class NavigationModal
    {
        public static Task Show(Page page, bool animated = true) =>
            Application.Current.MainPage.Navigation.PushModalAsync(page, animated);

        public static Task DismissAsync(bool animated = true) =>
            Application.Current.MainPage.Navigation.PopModalAsync(animated);
    }
}
