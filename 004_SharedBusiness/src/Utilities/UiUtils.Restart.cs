using Xamarin.Forms;

namespace Shared.Business.Utilities
{
    public static partial class UiUtils
    {
        /// <summary>Clears the navigation and shows the app's first page again, as at the start.</summary>
        public static void RestartApp()
        {
            Application.Current.MainPage = new NavigationPage(new ContentPage());
            ((BaseApp)Application.Current).ShowFirstPage();
        }
    }
}
