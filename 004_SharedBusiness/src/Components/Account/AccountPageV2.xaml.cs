using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Account
{
    /// <summary>The account menu: the user's avatar and name (a tap opens the account detail), the points, and the menu rows.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountPageV2 : LfContentPage
    {
        public AccountPageV2()
        {
            InitializeComponent();
        }
    }
}
