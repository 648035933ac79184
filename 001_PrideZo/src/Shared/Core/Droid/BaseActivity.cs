using Android.OS;
using PrideZo.Droid;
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
            Forms.Init(this, bundle);
            new XCTInitCaller().CallInit();
        }
    }
}
