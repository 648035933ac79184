/*
 * Sign-up page that loads its compiled XAML layout in the constructor, then casts its binding
 * context to SignUpG7ViewModel and passes it the registration parameters.
 */
using Shared.Business.Components.Register;
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.CalviRio.Register
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignUpG7Page : LfContentPage
	{
		public SignUpG7Page (RegisterParam registerParam)
		{
			InitializeComponent ();

			BindingContext.CastObject<SignUpG7ViewModel>().UpdateParam(registerParam);
        }
	}
}
