using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalletRechargePage : LfContentPage
    {
        /// <summary>Topping up the card in the app: the recharge instructions of the brand.</summary>
        public WalletRechargePage()
        {
            InitializeComponent();
        }
    }
}
