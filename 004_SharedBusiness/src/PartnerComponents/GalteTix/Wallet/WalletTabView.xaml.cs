using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.GalteTix.Wallet
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalletTabView : Grid
    {
        /// <summary>The wallet tab of the GalteTix home; its view model loads when the tab is shown (ITabAppear).</summary>
        public WalletTabView()
        {
            InitializeComponent();
        }
    }
}
