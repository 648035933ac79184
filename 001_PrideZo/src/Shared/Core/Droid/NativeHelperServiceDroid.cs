using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using Android.Widget;
using Shared.Core.Constant;
using Shared.Core.Dependency;
using Xamarin.Essentials;
using Xamarin.Forms;
using Uri = Android.Net.Uri;

namespace Shared.Core.Droid
{
    /// <summary>The core library's platform services on Android, for the activity that hosts the app.</summary>
    public class NativeHelperServiceDroid : NativeHelperService
    {
        private readonly Activity _activity;

        public NativeHelperServiceDroid(Activity activity)
        {
            _activity = activity;
        }

        public override void CloseKeyboard()
        {
            var inputMethodManager = (InputMethodManager)_activity.GetSystemService(Context.InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(_activity.Window.DecorView.WindowToken, HideSoftInputFlags.None);
        }

        public override void OpenAppSetting(string setting) =>
            _activity.StartActivity(new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Uri.Parse("package:" + AppInfo.PackageName)));

        public override void OpenLocationSettings() =>
            _activity.StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));

        /// <summary>An Android window sits below the status bar, so the page has no inset of its own.</summary>
        public override Thickness GetSafeAreaInset() => new Thickness(0);

        public override void ShowToast(string message, ToastDuration duration) =>
            Android.Widget.Toast.MakeText(_activity, message, duration == ToastDuration.Long ? ToastLength.Long : ToastLength.Short).Show();
    }
}
