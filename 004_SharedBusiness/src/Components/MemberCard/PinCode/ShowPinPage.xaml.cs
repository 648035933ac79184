/*
 * Builds the PIN display page and passes the card serial, PIN and change callback to the view
 * model in its binding context.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard.PinCode
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShowPinPage : LfContentPage
    {
        public ShowPinPage(ShowPinParam param)
        {
            InitializeComponent();
            BindingContext.CastObject<ShowPinPageViewModel>().UpdateParam(param);
        }
    }
}
