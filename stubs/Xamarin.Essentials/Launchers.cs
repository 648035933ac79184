// Stand-in for Xamarin.Essentials: opening a link and sharing start the Android intents on the
// app's activity; the device has no other app, so it prints what they would open.
using System;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred
    }

    public static class Browser
    {
        public static Task<bool> OpenAsync(string uri) => OpenAsync(new Uri(uri), BrowserLaunchMode.SystemPreferred);

        public static Task<bool> OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            Platform.Activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.AbsoluteUri)));
            return Task.FromResult(true);
        }
    }

    public static class PhoneDialer
    {
        public static void Open(string number) =>
            Platform.Activity.StartActivity(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + number)));
    }

    public class ShareTextRequest
    {
        public string Uri { get; set; }

        /// <summary>The title of the app chooser, which the device does not show.</summary>
        public string Title { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            Platform.Activity.StartActivity(new Intent(Intent.ActionSend).PutExtra(Intent.ExtraText, request.Uri));
            return Task.CompletedTask;
        }
    }
}
