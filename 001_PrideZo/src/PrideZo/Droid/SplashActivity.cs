using Android.App;
using Android.OS;

namespace PrideZo.Droid
{
    /// <summary>
    /// Shows the splash theme while the app starts, then hands on to MainActivity.
    /// </summary>
    [Activity(Theme = "@style/Theme.Splash", NoHistory = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            StartActivity(typeof(MainActivity));
            Finish();
        }
    }
}
