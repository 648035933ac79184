/*
 * Builds the SMS code page from its XAML and passes the param, which tells sign-in from sign-up,
 * to the ValidateSmsViewModel in its binding context.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Register
{
    /// <summary>The default edition's SMS code page.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidateSmsV2Page : LfContentPage
    {
        public ValidateSmsV2Page(ValidateSmsParam param)
        {
            InitializeComponent();
            BindingContext.CastObject<ValidateSmsViewModel>().UpdateParam(param);
        }
    }
}
