/*
 * Adds a bindable intro text to the base sign-in view model, picked once at construction from two
 * resource strings by platform and first-launch state.
 */
using Shared.Core.Utilities;
using Shared.Business.Resources;
using Xamarin.Essentials;

namespace Shared.Business.PartnerComponents.CalviRio.Register
{
    public class SignInPageOfG7ViewModel : Components.Register.SignInPageViewModel
    {
        private string _intro;
        public string Intro { get => _intro; set => SetProperty(ref _intro, value); }

        public SignInPageOfG7ViewModel()
        {
            ShowIntro();
        }

        private void ShowIntro()
        {
            // The iOS text is used only when both conditions hold; Android, or any later iOS
            // launch, gets the general intro.
            if (Utils.iOS && VersionTracking.IsFirstLaunchEver)
            {
                Intro = Strings.UserSignInIntroiOS;
            }
            else
            {
                Intro = Strings.UserSignInIntro;
            }
        }
    }
}
