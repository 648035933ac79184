using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard.PinCode
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePinPageV2 : LfContentPage
    {
        /// <summary>Sets a new payment PIN on the card of the serial: the PIN, then the same PIN again.</summary>
        public ChangePinPageV2(string serial)
        {
            InitializeComponent();
            BindingContext.CastObject<ChangePinPageV2ViewModel>().UpdateParam(serial);
        }
    }
}
