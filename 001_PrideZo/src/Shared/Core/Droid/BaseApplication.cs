/*
 * An Android Application base whose only member is the constructor the runtime uses for JNI
 * handles.
 */
using System;
using Android.App;
using Android.Runtime;

namespace Shared.Core.Droid
{
    public class BaseApplication : Application
    {
        public BaseApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
