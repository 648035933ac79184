// Stand-in for Xamarin.Forms.Platform.Android: the activity that hosts the Forms application.
// Nothing is drawn natively: stubs/AndroidHost prints the pages as text. As the Android platform
// does, it tells a page when it comes on screen and when it leaves it (Appearing, Disappearing).
using System.Linq;
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Application _application;
        Page _shown;

        protected void LoadApplication(Application application)
        {
            _application = application;
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    Show(application.MainPage);
            };
            application.ModalPushed += (sender, e) => Show(e.Modal);
            application.ModalPopped += (sender, e) => Show(TopPage());
            Show(application.MainPage);
        }

        /// <summary>The page on top (the last modal, else the main page) handles back first, as on Android.</summary>
        public override void OnBackPressed()
        {
            var page = TopPage();
            if (page != null && page.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }

        Page TopPage()
        {
            var mainPage = _application?.MainPage;
            return mainPage?.Navigation.ModalStack.LastOrDefault() ?? mainPage;
        }

        /// <summary>The page that was on screen disappears, the new one appears; a navigation page's pushes and pops do the same.</summary>
        void Show(Page page)
        {
            if (page == _shown)
                return;
            _shown?.SendDisappearing();
            _shown = page;
            if (page is NavigationPage navigation && !navigation.IsSet(AppearingWatchedProperty))
            {
                navigation.SetValue(AppearingWatchedProperty, true);
                navigation.Pushed += (sender, e) => Switch(navigation.Navigation.NavigationStack.Reverse().Skip(1).FirstOrDefault(), e.Page, navigation);
                navigation.Popped += (sender, e) => Switch(e.Page, navigation.CurrentPage, navigation);
                navigation.PoppedToRoot += (sender, e) => Switch(((PoppedToRootEventArgs)e).PoppedPages.LastOrDefault(), navigation.CurrentPage, navigation);
            }
            page?.SendAppearing();
        }

        void Switch(Page leaving, Page coming, NavigationPage navigation)
        {
            if (navigation != _shown)
                return;
            leaving?.SendDisappearing();
            coming?.SendAppearing();
        }

        static readonly BindableProperty AppearingWatchedProperty =
            BindableProperty.CreateAttached("AppearingWatched", typeof(bool), typeof(FormsAppCompatActivity), false);
    }
}
