/*
 * Declares the Android application object, setting its label and manifest metadata, and takes all
 * behaviour from BaseApplication.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Shared.Core.Droid;

namespace PrideZo.Droid
{
    /// <summary>
    /// ManageSpaceActivity makes the manage-space entry in the system's app settings open
    /// SplashActivity.
    /// </summary>
    [Application(Label = "Taxi Sao Mai", ManageSpaceActivity = typeof(PrideZo.Droid.SplashActivity))]
    [MetaData("com.google.android.maps.v2.API_KEY", Value = "YOUR_GOOGLE_MAPS_API_KEY")]
    public class MainApplication : BaseApplication
    {
        /// <summary>
        /// The Xamarin.Android runtime calls this handle constructor when it wraps the native
        /// application object, so the signature must stay.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transer) : base(handle, transer)
        {

        }
    }
}
