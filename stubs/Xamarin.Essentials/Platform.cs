// Stand-in for Xamarin.Essentials: the activity given by the app, and the main thread, which is
// the device's main loop as Xamarin.Forms knows it.
using System;
using System.Runtime.CompilerServices;
using Android.App;
using Android.OS;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("AndroidHost")]

namespace Xamarin.Essentials
{
    public static class Platform
    {
        static Activity _activity;

        public static void Init(Activity activity, Bundle bundle)
        {
            _activity = activity;
        }

        /// <summary>The activity that starts the intents of the other apps.</summary>
        internal static Activity Activity =>
            _activity ?? throw new InvalidOperationException("Xamarin.Essentials.Platform.Init was not called by the activity.");
    }

    public static class MainThread
    {
        /// <summary>Runs at once on the main thread, else is posted to it.</summary>
        public static void BeginInvokeOnMainThread(Action action)
        {
            if (Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(action);
            else
                action();
        }
    }
}
