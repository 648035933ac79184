// Stand-in for Xamarin.Forms.Platform.Android: the activity that hosts the Forms application.
// Nothing is drawn natively: stubs/AndroidHost prints the pages as text.
using System.Linq;
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Application _application;

        protected void LoadApplication(Application application)
        {
            _application = application;
        }

        /// <summary>The page on top (the last modal, else the main page) handles back first, as on Android.</summary>
        public override void OnBackPressed()
        {
            var mainPage = _application?.MainPage;
            var page = mainPage?.Navigation.ModalStack.LastOrDefault() ?? mainPage;
            if (page != null && page.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }
    }
}
