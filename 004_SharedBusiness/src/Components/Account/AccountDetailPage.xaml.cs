using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Account
{
    /// <summary>The signed-in user's details, with the way to edit them.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountDetailPage : LfContentPage
    {
        public AccountDetailPage()
        {
            InitializeComponent();
        }
    }
}
