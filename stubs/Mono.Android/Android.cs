// Stand-in for Android (Mono.Android): the types and members that PrideZo.Droid and the start call.
// The activity stack lives here; stubs/AndroidHost creates the application and the launcher, and
// shows the activity on top.
using System;
using System.Collections.Generic;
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
        /// <summary>Creates the activity, puts it on top of the stack and runs its OnCreate.</summary>
        public void StartActivity(Type type)
        {
            var activity = (Android.App.Activity)Activator.CreateInstance(type);
            Android.App.Activity.Stack.Add(activity);
            activity.Create();
        }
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
