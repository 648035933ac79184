using Shared.Connect.Controller.Card;
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GiftMoneyPage : LfContentPage
    {
        /// <summary>Gives money from the main account of the card to another member card, found by its phone.</summary>
        public GiftMoneyPage(MemberCardV4Model model)
        {
            InitializeComponent();
            BindingContext.CastObject<GiftMoneyPageViewModel>().UpdateParam(model);
        }
    }
}
