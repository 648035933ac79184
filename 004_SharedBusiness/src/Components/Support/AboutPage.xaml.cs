using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Support
{
    /// <summary>About the app: name, version (a tap opens the developer page), slogan, texts, the store link, rate and share.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : LfContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
        }
    }
}
