/*
 * Drives a phone-number sign-in screen. Every assignment to PhoneNumber re-validates the trimmed
 * value and updates IsPhoneNumberError. Sign-in, from the command or auto-login, checks the
 * network and the phone format, may hand off to a demo-phone prompt, then either reuses a
 * still-open SMS wait window or calls RegisterProcess.DoSignIn and routes its result code to the
 * SMS validation page, the sign-up page or a dialog. Registration resets the session user and
 * opens sign-up, whose callback can lead back into sign-in. Keyboard events arrive from
 * OnAfterAppearing until OnDisappearView or OnDestroy.
 */
using System;
using Shared.Business.Components.Account;
using Shared.Business.Components.General;
using Shared.Business.Config;
using Shared.Business.Languages;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Preference;
using Shared.Connect.Constant;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.Interface;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using ToastDuration = Shared.Core.Constant.ToastDuration;

namespace Shared.Business.Components.Register
{
    public class SignInPageViewModel : CopyRightViewModel, ISoftKeyboardCycle
    {
        private string _phone;
        private bool _isPhoneNumberError;
        private LanguageViewModel _language;
        public DelegateCommand DoRegisterCommand { get; set; }
        public DelegateCommand DoSignInCommand { get; set; }

        public bool IsPhoneNumberError
        {
            get => _isPhoneNumberError;
            set => SetProperty(ref _isPhoneNumberError, value);
        }

        public string PhoneNumber
        {
            get => _phone;
            set
            {
                SetProperty(ref _phone, value);
                // The flag follows the trimmed text, so surrounding spaces alone never mark the
                // number as wrong.
                IsPhoneNumberError = ValidateFormExecute(value?.Trim()) != PhoneNumberError.NoError;
            }
        }
        
        public LanguageViewModel Language
        {
            get => _language;
            set => SetProperty(ref _language, value);
        }

        public AccountConfig AccountConfig { get; set; }
        public ImageViewModel Logo { get; set; }
        public SignInParam Param { get; set; }

        public SignInPageViewModel()
        {
            AccountConfig = ConfigParam.GetAccountConfig();
            DoRegisterCommand = new DelegateCommand(UserRegistry, 500L);
            DoSignInCommand = new DelegateCommand(UserSignIn, 500L);
            Language = new LanguageViewModel(LanguageManager.Active, LanguageListPopup.Show);
            Logo = Constants.SignInLogo;
        }

        public void UpdateParam(SignInParam param)
        {
            Param = param;
            // A blank or missing phone in the parameter falls back to the session user's stored
            // phone; assigning through the property also refreshes the error flag before any
            // auto-login runs.
            PhoneNumber = string.IsNullOrWhiteSpace(Param?.Phone) ? SessionStore.User?.Phone : Param?.Phone;
            if (Param is {IsAutoLogin: true})
            {
                UserSignIn();
            }
        }

        public override void OnCreateView()
        {
            Utils.IsDebug();
        }

        public override void OnAfterAppearing()
        {
            SoftKeyboardHandler.Current.Subscribe(this);
        }

        public void NotifyOnSoftKeyboard(bool isVisible)
        {
            // The version text is hidden while the keyboard is open and shown again when it
            // closes.
            IsVisibleVersion = !isVisible;
        }

        private void UserSignIn()
        {
            if (!Utils.IsNetConnected())
            {
                Toast.Show(Strings.InvalidNetwork, ToastDuration.Short);
                return;
            }
            // Checked again here so a bad number also produces the matching toast from
            // PhoneNumberErrorAlerts, whichever path called this method.
            var phoneNumber = PhoneNumber?.Trim();
            var error = ValidateFormExecute(phoneNumber);
            if (error != PhoneNumberError.NoError)
            {
                IsPhoneNumberError = true;
                Toast.Show(AccountProperty.PhoneNumberErrorAlerts[error], ToastDuration.Short);
                return;
            }
            IsPhoneNumberError = false;
            // When ShowDemoPhone returns true, the sign-in is left to the callback passed to it;
            // otherwise it proceeds at once.
            if (RegisterUtils.ShowDemoPhone(phoneNumber, () => { DoUserSignIn(phoneNumber); })) return;
            DoUserSignIn(phoneNumber);
        }

        private async void DoUserSignIn(string phoneNumber)
        {
            var value = SharedCache.TimeWaitSmsV2;
            // With a wait window from an earlier request, e.g. StartTime 100 and EndTime 160, a
            // sign-in for the same phone at second 130 goes straight to the SMS page without a new
            // request; both bounds are strict, so at 160 or later a new request is made.
            if (value != null)
            {
                var time = DateTime.Now.CurrentSeconds();
                if (SessionStore.User.Phone == phoneNumber && time > value.StartTime && time < value.EndTime)
                {
                    ShowValidateSmsPage();
                    return;
                }
            }
            await RegisterProcess.DoSignIn(phoneNumber, (code, message, _) =>
            {
                switch (code)
                {
                    case RegisterCode.SignInSuccess:
                        Toast.Show(message, ToastDuration.Short);
                        // Only a fresh success stores a new wait window from AccountConfig;
                        // SignInPhoneVerify opens the SMS page without touching it.
                        RegisterUtils.SetSharedTimeWaitSms(AccountConfig);
                        ShowValidateSmsPage();
                        break;
                    case RegisterCode.SignInPhoneVerify:
                        Toast.Show(message, ToastDuration.Short);
                        ShowValidateSmsPage();
                        break;
                    case RegisterCode.SignInPhoneNotRegistered:
                        ShowWhenPhoneNotSignup(message);
                        break;
                    default:
                        // Any other code shows the returned message in a dialog and leaves the
                        // user on this page.
                        UnitDialog.Get().SetMessage(message).ShowAsync();
                        break;
                }
            });
        }

        protected void ShowWhenPhoneNotSignup(string message)
        {
            Toast.Show(message, ToastDuration.Short);
            // An unregistered phone goes straight to sign-up, which carries over the trimmed
            // number from the field.
            UserRegistry();
        }

        private void ShowValidateSmsPage()
        {
            RegisterUtils.ShowValidateSmsPage(new ValidateSmsParam {FromSignIn = true});
        }

        private void UserRegistry()
        {
            SessionStore.User = new User();
            RegisterUtils.ShowSignUpPage(new RegisterParam
            {
                Phone = PhoneNumber?.Trim(),
                Callback = (code, phone) =>
                {
                    // Sign-up found the phone's account and the user chose to log in: the
                    // returned phone is signed in, which repeats the network and format checks.
                    if (code != RegisterCode.Phone_Verify_Expired_Code) return;
                    PhoneNumber = phone;
                    UserSignIn();
                }
            });
        }

        public override void OnDisappearView()
        {
            // Unsubscribing here and in OnDestroy stops NotifyOnSoftKeyboard calls once the page
            // leaves view.
            SoftKeyboardHandler.Current.UnSubscribe(this);
        }

        public override void OnDestroy()
        {
            SoftKeyboardHandler.Current.UnSubscribe(this);
        }

        private PhoneNumberError ValidateFormExecute(string phoneNumber)
        {
            return PhoneNumberUtils.IsValid(phoneNumber);
        }
    }
}
