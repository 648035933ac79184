using Shared.Business.Components.Account;
using Shared.Business.Components.Register;
using Shared.Business.Resources;
using Shared.Core.MVVM;

namespace Shared.Business.PartnerComponents.CalviRio.Register
{
    /// <summary>The G7 sign-up: the base form, with the terms of use and the privacy policy opened apart.</summary>
    public class SignUpG7ViewModel : RegisterPageViewModel
    {
        public SignUpG7ViewModel()
        {
            OpenTermsOfUsePageCommand = new DelegateCommand(() => AccountProperty.OpenLink(Strings.AccountsTermOfUsedLink, AccountProperty.UrlConfig.TermAndPolicyUrl), 500);
            OpenPrivacyPolicyCommand = new DelegateCommand(() => AccountProperty.OpenLink(Strings.PrivacyPolicy, AccountProperty.UrlConfig.PrivacyUrl), 500);
        }

        public DelegateCommand OpenTermsOfUsePageCommand { get; }

        public DelegateCommand OpenPrivacyPolicyCommand { get; }
    }
}
