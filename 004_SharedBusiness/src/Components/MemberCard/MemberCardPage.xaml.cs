using Shared.Connect.Controller.Card;
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberCardPage : LfContentPage
    {
        /// <summary>The member card of a card detail response whose status allows using the card.</summary>
        public MemberCardPage(CustGetCardDetailV4Response response)
        {
            InitializeComponent();
            BindingContext.CastObject<MemberCardViewModel>().LoadSucceed(response);
        }
    }
}
