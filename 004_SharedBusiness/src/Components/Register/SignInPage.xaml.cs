/*
 * Builds the phone sign-in page from its XAML and passes the caller's SignInParam to the
 * SignInPageViewModel in its binding context.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Register
{
    /// <summary>The Pre edition's sign-in by phone.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignInPage : LfContentPage
    {
        public SignInPage(SignInParam param)
        {
            InitializeComponent();
            BindingContext.CastObject<SignInPageViewModel>().UpdateParam(param);
        }
    }
}
