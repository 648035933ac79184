using Shared.Core.Extender;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidateOtpCardView : StackLayout
    {
        /// <summary>The code sent to the phone of the card being associated, shown in a bottom dialog.</summary>
        public ValidateOtpCardView(ValidateOtpCardParam param)
        {
            InitializeComponent();
            BindingContext.CastObject<ValidateOtpCardViewModel>().UpdateParam(param);
        }
    }
}
