/*
 * Returns the older SignInPage, SignUp and ValidateSmsPage screens, and inherits every other page
 * and routing rule from NavigationNextPage.
 */
using Xamarin.Forms;
using Shared.Business.Components.Register;

namespace Shared.Business.Components
{
    public class NavigationNextPagePre : NavigationNextPage
    {
        public override Page GetSignInPage(SignInParam param) => new SignInPage(param);
        public override Page GetSignUpPage(RegisterParam registerParam) => new SignUp(registerParam);
        public override Page GetValidateSmsPage(ValidateSmsParam param) => new ValidateSmsPage(param);
    }
}
