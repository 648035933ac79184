using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Account
{
    /// <summary>The account menu with the bonus points (when they are on): points, member card, feedback, about, help and language.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountPage : LfContentPage
    {
        public AccountPage()
        {
            InitializeComponent();
        }
    }
}
