using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Account
{
    /// <summary>The bonus points' detail, opened from the account page once the member card is read.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BonusPointDetailPage : LfContentPage
    {
        public BonusPointDetailPage()
        {
            InitializeComponent();
        }
    }
}
