using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Support
{
    /// <summary>The feedback page of the menu and the account page: a type, a title and a content sent to the server.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeedBackPage : LfContentPage
    {
        public FeedBackPage()
        {
            InitializeComponent();
        }
    }
}
