using Shared.Core.Constant;
using Xamarin.Essentials;

namespace Shared.Core
{
    /// <summary>
    /// The app-wide state of the core library: the app's name, the active language and the
    /// server's clock.
    /// </summary>
    public class CoreStore
    {
        public static CoreStore Current { get; } = new CoreStore();

        /// <summary>The name that fills the [AppName] token of the texts: the app's label.</summary>
        public string AppName => AppInfo.Name;

        /// <summary>The language the texts are read in.</summary>
        public LocaleLanguage Language { get; set; } = LocaleLanguage.Vietnamese;

        /// <summary>Seconds to add to the device's clock to read the server's.</summary>
        public long DeltaTime { get; set; }
    }
}
