/*
 * Builds the sign-in page and hands the caller's sign-in parameter to its view model.
 */
using Shared.Business.Resources;
using Shared.Core.Extender;

namespace Shared.Business.Components.Register
{
    public partial class SignInPageV2
    {
        public SignInPageV2(SignInParam param)
        {
            InitializeComponent();

            // Called after InitializeComponent, passing the parameter to the binding context cast
            // as SignInPageViewModel.
            this.BindingContext.CastObject<SignInPageViewModel>().UpdateParam(param);
        }
    }
}
