using Shared.Business.Components.Home.Confirm;
using Shared.Core.Extender;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmFragmentG7 : Business.Components.Home.Main.MainGrid
    {
        public ConfirmFragmentG7(ConfirmFragmentParam param)
        {
            InitializeComponent();
            // InitializeComponent must run first: the XAML sets BindingContext to the view model,
            // so casting it earlier would find nothing to update.
            BindingContext.CastObject<ConfirmFragmentG7ViewModel>().UpdateParam(param);
        }
    }
}
