using System.Linq;
using System.Threading.Tasks;
using Shared.Business.Base;
using Xamarin.Forms;

namespace Shared.Business
{
    /// <summary>
    /// The app's page navigation over Application.Current.MainPage, a NavigationPage: Replace sets
    /// a new root, Next pushes, Back pops. Namespace Shared.Business, not Utilities, because most
    /// callers use PageMap without importing Shared.Business.Utilities.
    /// </summary>
    public static partial class PageMap
    {
        public static INavigation Navigation => Application.Current.MainPage.Navigation;

        /// <summary>
        /// The old pages' view models get OnDestroy; a page that is not a NavigationPage is wrapped
        /// in one, so Next can push on it.
        /// </summary>
        public static void Replace(Page page)
        {
            var oldPages = Application.Current.MainPage?.Navigation.NavigationStack.ToList();
            Application.Current.MainPage = page as NavigationPage ?? new NavigationPage(page);
            oldPages?.ForEach(Destroy);
        }

        public static async void Next(Page page)
        {
            await Navigation.PushAsync(page);
        }

        public static async void Back()
        {
            await GoBack();
        }

        public static async Task GoBack()
        {
            Destroy(await Navigation.PopAsync());
        }

        private static void Destroy(Page page)
        {
            (page?.BindingContext as BaseViewModel)?.OnDestroy();
        }
    }
}
