using Android.App;
using Android.Content.PM;
using Android.OS;
using Shared.Core.Droid;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PrideZo.Droid
{
    /// <summary>
    /// NoHistory is off so this launcher screen, which hosts the app, stays on the back stack.
    /// </summary>
    [Activity(MainLauncher = true, Icon = "@mipmap/ic_launcher", Theme = "@style/Theme.Splash", NoHistory = false)]
    public class MainActivity : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            
            base.OnCreate(bundle);
            // LoadApplication must follow base.OnCreate, because the platform layer has to be set
            // up before the shared App is hosted.
            LoadApplication(new App());
        }
    }
}
