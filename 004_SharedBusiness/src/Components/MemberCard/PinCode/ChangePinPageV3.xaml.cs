/*
 * Builds the PIN change page from its XAML and passes the card's serial, current PIN and callback
 * to the view model in its binding context.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard.PinCode
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePinPageV3 : LfContentPage
    {
        public ChangePinPageV3(ChangePinParam param)
        {
            InitializeComponent();
            BindingContext.CastObject<ChangePinPageV3ViewModel>().UpdateParam(param);
        }
    }
}
