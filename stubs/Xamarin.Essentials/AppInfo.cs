// Stand-in for Xamarin.Essentials: the app's name, package and version and its data folder, set
// by the device when it installs the app, and the launches of the app, kept in that folder.
using System;
using System.IO;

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
    }

    public static class FileSystem
    {
        /// <summary>The app's private folder on the device.</summary>
        public static string AppDataDirectory { get; internal set; } = Path.GetTempPath();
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
            var file = Path.Combine(FileSystem.AppDataDirectory, "versiontracking.txt");
            var first = !File.Exists(file);
            Directory.CreateDirectory(FileSystem.AppDataDirectory);
            File.AppendAllText(file, CurrentVersion + Environment.NewLine);
            return first;
        }
    }
}
