/*
 * Builds the compiled XAML page and passes the constructor's parameter to the ValidateSmsViewModel
 * held in the page's binding context.
 */
using Shared.Business.Resources;
using Shared.Core.Extender;
using Shared.Core.Resources;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Register
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidateSmsPage : LfContentPage
    {
        public ValidateSmsPage(ValidateSmsParam param)
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the view model receives the parameter only
            // once the page's markup has loaded.
            BindingContext.CastObject<ValidateSmsViewModel>().UpdateParam(param);
        }
    }
}
