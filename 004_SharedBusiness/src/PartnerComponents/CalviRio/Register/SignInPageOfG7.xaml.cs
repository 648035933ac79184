/*
 * Builds the G7 sign-in page and passes its sign-in parameters to the page's view model.
 */
using Shared.Business.Components.Register;
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.CalviRio.Register
{
    /// <summary>The G7 edition's sign-in by phone, with its intro line.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignInPageOfG7 : LfContentPage
    {
        public SignInPageOfG7(SignInParam param)
        {
            InitializeComponent();
            // The cast reads BindingContext only after InitializeComponent has built the page.
            BindingContext.CastObject<SignInPageOfG7ViewModel>().UpdateParam(param);
        }
    }
}
