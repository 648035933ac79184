using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Support
{
    /// <summary>The help articles from the server; a tap opens one in the app.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportPage : LfContentPage
    {
        public SupportPage()
        {
            InitializeComponent();
        }
    }
}
