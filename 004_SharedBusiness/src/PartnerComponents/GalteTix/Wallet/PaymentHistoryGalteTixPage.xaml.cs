using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.GalteTix.Wallet
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentHistoryGalteTixPage : LfContentPage
    {
        /// <summary>The transactions of the customer's card, newest first, as the wallet tab opens them.</summary>
        public PaymentHistoryGalteTixPage()
        {
            InitializeComponent();
        }
    }
}
