using Android.OS;
using PrideZo.Droid;
using Shared.Core.Dependency;
using Xamarin.CommunityToolkit.Initializer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Shared.Core.Droid
{
    /// <summary>
    /// Hosts the shared App: leaves the launcher's splash theme and sets up the platform before
    /// the derived activity loads the App.
    /// </summary>
    public class BaseActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetTheme(Resource.Style.MainTheme);
            base.OnCreate(bundle);
            Xamarin.Essentials.Platform.Init(this, bundle);
            Rg.Plugins.Popup.Popup.Init();
            Forms.Init(this, bundle);
            new XCTInitCaller().CallInit();
            NativeHelperService.Current = new NativeHelperServiceDroid(this);
        }

        /// <summary>An open popup takes the back key before the pages.</summary>
        public override void OnBackPressed() => Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
    }
}
