/*
 * Builds the confirm step's view and passes the param to the view model that the XAML sets as its
 * binding context.
 */
using Shared.Business.Components.Home.Main;
using Shared.Core.Extender;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Confirm
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmFragment : MainGrid
    {
        public ConfirmFragment(ConfirmFragmentParam param)
        {
            InitializeComponent();
            BindingContext.CastObject<ConfirmFragmentViewModel>().UpdateParam(param);
        }
    }
}
