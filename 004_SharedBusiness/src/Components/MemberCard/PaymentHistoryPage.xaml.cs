/*
 * Builds the page from its XAML, then passes the member card model and the page's list view to the
 * view model that backs the payment history.
 */
using Shared.Business.Resources;
using Shared.Connect.Controller.Card;
using Shared.Core;
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentHistoryPage : LfContentPage
    {
        public PaymentHistoryPage(MemberCardV4Model cardDetail)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the SfListView field passed here.
            BindingContext.CastObject<PaymentHistoryPageViewModel>().UpdateParam(SfListView,cardDetail);
        }
    }
}
