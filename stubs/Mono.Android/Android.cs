// Stand-in for Android (Mono.Android): the types and members that PrideZo.Droid and the start call.
// The activity stack lives here; stubs/AndroidHost creates the application and the launcher, and
// shows the activity on top, with the notices (toasts, other apps opened) below its screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    public static class ResourceIdManager
    {
        /// <summary>The ids in Resource.Designer.cs are final here: there is no library to renumber.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public interface IBinder
    {
    }
}

namespace Android.Views
{
    public class Window
    {
        public View DecorView { get; } = new View();
    }

    public class View
    {
        /// <summary>No native window stands behind the text screen.</summary>
        public Android.OS.IBinder WindowToken => null;
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0
    }

    public class InputMethodManager
    {
        /// <summary>The device's keyboard is its standard input: there is no soft keyboard to hide.</summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => false;
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.Content
{
    public abstract class Context
    {
        public const string InputMethodService = "input_method";

        public object GetSystemService(string name) => name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager() : null;

        /// <summary>What the system shows outside the app's pages since the device last looked.</summary>
        internal static readonly ConcurrentQueue<string> Notices = new ConcurrentQueue<string>();

        /// <summary>No other app is installed on the device: it says what the intent would open.</summary>
        public void StartActivity(Intent intent)
        {
            Notices.Enqueue(string.Join(" ", new object[] { intent.Action, intent.Data, intent.Text }.Where(part => part != null)));
        }

        /// <summary>Creates the activity, puts it on top of the stack and runs its OnCreate.</summary>
        public void StartActivity(Type type)
        {
            var activity = (Android.App.Activity)Activator.CreateInstance(type);
            Android.App.Activity.Stack.Add(activity);
            activity.Create();
        }
    }
}

namespace Android.Content
{
    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionPick = "android.intent.action.PICK";
        public const string ExtraText = "android.intent.extra.TEXT";

        public Intent(string action, Android.Net.Uri uri = null)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }
        public Android.Net.Uri Data { get; }
        internal string Text { get; private set; }

        public Intent PutExtra(string name, string value)
        {
            if (name == ExtraText)
                Text = value;
            return this;
        }
    }
}

namespace Android.Net
{
    public sealed class Uri
    {
        readonly string _uri;

        Uri(string uri)
        {
            _uri = uri;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => _uri;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast
    {
        readonly string _text;

        Toast(string text)
        {
            _text = text;
        }

        public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Android.Content.Context.Notices.Enqueue("toast: " + _text);
    }
}

namespace Android.App
{
    public class Application : Android.Content.Context
    {
        public Application(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public virtual void OnCreate()
        {
        }
    }

    public class Activity : Android.Content.Context
    {
        /// <summary>The started activities that are not finished, the top one last.</summary>
        internal static readonly List<Activity> Stack = new List<Activity>();

        internal static Activity Top => Stack.Count == 0 ? null : Stack[Stack.Count - 1];

        internal void Create() => OnCreate(null);

        public Android.Views.Window Window { get; } = new Android.Views.Window();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>The text screen draws no theme, so the id is only taken.</summary>
        public virtual void SetTheme(int resId)
        {
        }

        public virtual void OnBackPressed() => Finish();

        public virtual void Finish() => Stack.Remove(this);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public Type ManageSpaceActivity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string Value { get; set; }
    }
}
