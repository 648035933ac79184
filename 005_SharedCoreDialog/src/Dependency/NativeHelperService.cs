using Shared.Core.Constant;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Shared.Core.Dependency
{
    /// <summary>
    /// What only the platform can do; the platform project sets Current when it starts.
    /// </summary>
    public abstract class NativeHelperService
    {
        public static NativeHelperService Current { get; set; }

        public abstract void CloseKeyboard();

        /// <summary>Opens the app's page of the system settings, where its permissions are granted.</summary>
        public abstract void OpenAppSetting(string setting);

        public abstract void OpenLocationSettings();

        public abstract Thickness GetSafeAreaInset();

        public abstract void ShowToast(string message, ToastDuration duration);

        /// <summary>Opens the app's page in the store, to rate or update it.</summary>
        public static void OpenAppStore() => Browser.OpenAsync($"https://play.google.com/store/apps/details?id={AppInfo.PackageName}");
    }
}
