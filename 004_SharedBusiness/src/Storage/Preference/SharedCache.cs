using Shared.Business.Models;
using Shared.Business.Storage.Dao;

namespace Shared.Business.Storage.Preference
{
    /// <summary>
    /// The app's preferences, kept in a file of its private folder, so they outlive a restart.
    /// </summary>
    public static class SharedCache
    {
        private static readonly JsonFile<Values> Preferences = new JsonFile<Values>("shared-cache.json");

        /// <summary>The package name the gateway knows the app by; null for the installed one.</summary>
        public static string AppId
        {
            get => Preferences.Read().AppId;
            set => Preferences.Update(values => values.AppId = value);
        }

        /// <summary>The app runs against the test servers (a demo phone asked for them).</summary>
        public static bool IsUseServerTest
        {
            get => Preferences.Read().IsUseServerTest;
            set => Preferences.Update(values => values.IsUseServerTest = value);
        }

        public static SharedTimeWaitSms TimeWaitSmsV2
        {
            get => Preferences.Read().TimeWaitSmsV2;
            set => Preferences.Update(values => values.TimeWaitSmsV2 = value);
        }

        /// <summary>True until the overview has been shown once.</summary>
        public static bool IsShowOverView
        {
            get => Preferences.Read().IsShowOverView;
            set => Preferences.Update(values => values.IsShowOverView = value);
        }

        /// <summary>The pickup of the last booking; the next booking starts there.</summary>
        public static BaAddress LastLocation
        {
            get => Preferences.Read().LastLocation;
            set => Preferences.Update(values => values.LastLocation = value);
        }

        private class Values
        {
            public string AppId { get; set; }
            public bool IsUseServerTest { get; set; }
            public SharedTimeWaitSms TimeWaitSmsV2 { get; set; }
            public bool IsShowOverView { get; set; } = true;
            public BaAddress LastLocation { get; set; }
        }
    }
}
