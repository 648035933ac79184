// Stand-in for Xamarin.Essentials: the app's name, package and version, filled by the device
// from the app's Android attributes, and the launches of the app, kept in the app's data folder.
using System;
using System.IO;
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string Name { get; internal set; }
        public static string PackageName { get; internal set; }
        public static string VersionString { get; internal set; } = "1.0";
        public static string BuildString { get; internal set; } = "1";

        public static Version Version =>
            System.Version.TryParse(VersionString, out var version) ? version
            : int.TryParse(VersionString, out var major) ? new Version(major, 0)
            : new Version(0, 0);

        /// <summary>The app's folder under the user's local application data.</summary>
        internal static string DataFolder => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            PackageName ?? Assembly.GetEntryAssembly()?.GetName().Name ?? "app");
    }

    public static class VersionTracking
    {
        static readonly Lazy<bool> FirstLaunchEver = new Lazy<bool>(Track);

        public static string CurrentVersion => AppInfo.VersionString;

        /// <summary>True during the app's first run on this device.</summary>
        public static bool IsFirstLaunchEver => FirstLaunchEver.Value;

        /// <summary>Records this run's version; the app has run before when a version is recorded.</summary>
        static bool Track()
        {
            var file = Path.Combine(AppInfo.DataFolder, "versiontracking.txt");
            var first = !File.Exists(file);
            Directory.CreateDirectory(AppInfo.DataFolder);
            File.AppendAllText(file, CurrentVersion + Environment.NewLine);
            return first;
        }
    }
}
