using Shared.Business.Resources;
using Shared.Core.Widget;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Developer
{
    /// <summary>The developer page, opened from the version line of sign-in and About: the build it is.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeveloperPage : LfContentPage
    {
        public DeveloperPage()
        {
            InitializeComponent();
            BindingContext = string.Format(Strings.HelpAboutVersionApp, AppInfo.VersionString);
        }
    }
}
