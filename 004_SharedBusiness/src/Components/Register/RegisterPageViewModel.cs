/*
 * A sign-up form view model that builds its fields from the account config, validates them and
 * sends a registration request, using the request version named in the HTTP method config. The
 * result code then leads to a toast, a dialog, the sign-in page or the SMS validation page. The
 * register command runs UserRegistry, then DoUserRegistry, then DoRegister and one of the V2, V3
 * or V5 senders, and ends in UserRegistryV2Complete. If an SMS wait window from SharedCache is
 * still open and the details match the session user, the request is skipped and the SMS page opens
 * directly. The page subscribes to keyboard changes when it appears and unsubscribes on destroy,
 * and hides the logo while the keyboard is shown.
 */
using System;
using System.Threading.Tasks;
using Shared.Connect;
using Shared.Connect.Constant;
using Shared.Core;
using Shared.Core.Dependency;
using Shared.Core.Dialog;
using Shared.Core.Interface;
using Shared.Core.Log;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Business.Base;
using Shared.Business.Components.Account;
using Shared.Business.Components.General;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Constant;
using Shared.Business.Config;
using Shared.Connect.Controller.Account;
using Shared.Connect.Controller.Account.Model;
using Shared.Core.Extender;

using Shared.Business.Storage.Preference;

namespace Shared.Business.Components.Register
{
    public class RegisterPageViewModel : BaseViewModel, ISoftKeyboardCycle
    {
        private bool _isVisibleLogo;
        /// <summary>
        /// Set only by UpdateParam and may stay null; it is read only for its Callback, after an
        /// expired verification code.
        /// </summary>
        protected RegisterParam RegisterParam;

        public DelegateCommand DoValidateSmsCommand { get; set; }

        public DelegateCommand BackCommand { get; set; }

        public DelegateCommand DoRegisterV2Command { get; set; }

        public bool IsVisibleLogo
        {
            get => _isVisibleLogo;
            set => SetProperty(ref _isVisibleLogo, value);
        }

        /// <summary>
        /// Read from SessionStore on every access, so comparisons always use the current session
        /// user rather than a copy.
        /// </summary>
        protected User User => SessionStore.User;

        public AccountConfig AccountConfig { set; get; }

        public AccountProperty Property { set; get; }

        public ImageViewModel Logo { set; get; }

        public RegisterPageViewModel()
        {
            AccountConfig = ConfigParam.GetAccountConfig();
            // Property holds every form field read below; which fields it sets up comes from
            // AccountConfig.
            Property = new AccountProperty().OnSetupSignUp(AccountConfig);
            _isVisibleLogo = true;
            DoValidateSmsCommand = new DelegateCommand(DoValidateSms, 500);
            BackCommand = new DelegateCommand(() => { OnBackButtonPressed(); }, 500);
            DoRegisterV2Command = new DelegateCommand(UserRegistry, 500);
            Logo = Constants.SignInLogo;
        }

        /// <summary>
        /// Prefills the phone field; a null parameter leaves the phone text null.
        /// </summary>
        public void UpdateParam(RegisterParam registerParam)
        {
            RegisterParam = registerParam;
            Property.PhoneNumber.Text = registerParam?.Phone;
        }

        public override void OnAfterAppearing()
        {
            SoftKeyboardHandler.Current.Subscribe(this);
        }

        public override void OnDestroy()
        {
            SoftKeyboardHandler.Current.UnSubscribe(this);
        }

        #region implement ISoftKeyboardCycle

        public void NotifyOnSoftKeyboard(bool isVisible)
        {
            IsVisibleLogo = !isVisible;
        }

        #endregion implement ISoftKeyboardCycle

        /// <summary>
        /// Returning true marks the back press as handled. When the IOs13 flag is set, the page is
        /// replaced by sign-in carrying the typed phone instead of being popped.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            NativeHelperService.Current.CloseKeyboard();
            if (IOsVersion.IOs13)
            {
                PageMap.Replace(RegisterUtils.GetSignInPage(new SignInParam { Phone = Property.PhoneNumber.Text }));
            }
            else
            {
                PageMap.Back();
            }
            return true;
        }

        /// <summary>
        /// DoUserRegistry is passed to ShowDemoPhone as a callback; when that call reports a demo
        /// phone, the registration is left to it, so it is not started twice.
        /// </summary>
        private async void UserRegistry()
        {
            if (!ValidateRegisterForm()) return;
            var isDemo = RegisterUtils.ShowDemoPhone(Property.PhoneNumber.Text, DoUserRegistry);
            if (isDemo) return;
            DoUserRegistry();
        }

        /// <summary>
        /// Any exception from the skip check or the request is caught here, shown as a generic
        /// failure toast and logged, because an async void method cannot pass it to a caller.
        /// </summary>
        private async void DoUserRegistry()
        {
            try
            {
                if (IsValidateSendSms())
                {
                    ShowValidateSmsPage();
                    return;
                }
                await DoRegister();
            }
            catch (Exception e)
            {
                Toast.Show(Strings.UserRegisterFail);
                Logger.Debug("UserRegistryV2 =>>", e);
            }
        }

        /// <summary>
        /// Exact string match on the configured method name: "RegisterV5" runs V5 and "RegisterV3"
        /// runs V3. Any other value, null included, falls through to V2.
        /// </summary>
        protected virtual async Task DoRegister()
        {
            var method = ConfigParam.GetHttpMethodConfig();
            if (method.Register == "RegisterV5")
            {
                await DoRegisterV5();
                return;
            }
            if (method.Register == "RegisterV3")
            {
                await DoRegisterV3();
                return;
            }
            await DoRegisterV2();
        }

        private async Task DoRegisterV2()
        {
            // V2 sends no date of birth or gender and passes the terms checkbox as its own
            // argument.
            await RegisterProcess.DoRegisterV2(new User
            {
                Phone = Property.PhoneNumber.Text,
                Name = FullName,
                Email = Property.Email.Text,
                ReferCode = Property.PresenterReference.Text?.Trim(),
                Address = Property.Address.Text
            }, Property.TermsConditions.IsChecked, UserRegistryV2Complete);
        }

        private async Task DoRegisterV3()
        {
            // DateOfBirth is sent as 0 when the field is hidden or still holds its default value.
            var user = new User
            {
                Phone = Property.PhoneNumber.Text,
                Name = FullName,
                Email = Property.Email.Text,
                ReferCode = Property.PresenterReference.Text?.Trim(),
                Address = Property.Address.Text,
                DateOfBirth = (Property.DateOfBirth.IsVisible && !Property.DateOfBirth.Model.IsDefault())
                    ? Property.DateOfBirth.Model.CurrentSeconds()
                    : 0
            };
            // V3 has two genders: anything other than Mr, including Mrs or no selection, is sent
            // as Female.
            if (Property.NameTypeComboBox?.SelectedItem?.Model == NameType.Mr)
            {
                user.Gender = GenderEnum.Male;
            }
            else
            {
                user.Gender = GenderEnum.Female;
            }
            await RegisterProcess.DoRegisterV3(user, UserRegistryV2Complete);
        }

        protected async Task DoRegisterV5()
        {
            var user = new User
            {
                Phone = Property.PhoneNumber.Text,
                Name = FullName,
                Email = Property.Email.Text,
                ReferCode = Property.PresenterReference.Text?.Trim(),
                Address = Property.Address.Text,
                DateOfBirth = (Property.DateOfBirth.IsVisible && !Property.DateOfBirth.Model.IsDefault())
                    ? Property.DateOfBirth.Model.CurrentSeconds()
                    : 0
            };
            // V5 maps Mr to Male, Mrs to Female, and any other choice or no selection to Other.
            if (Property.NameTypeComboBox?.SelectedItem?.Model == NameType.Mr)
            {
                user.Gender = GenderEnum.Male;
            }
            else if (Property.NameTypeComboBox?.SelectedItem?.Model == NameType.Mrs)
            {
                user.Gender = GenderEnum.Female;
            }
            else
            {
                user.Gender = GenderEnum.Other;
            }

            // V5 reports a response object, so its Code is taken out here to reuse the same
            // completion handler as V2 and V3.
            await RegisterProcess.DoRegisterV5(user, (response, message, registeredUser) =>
            {
                UserRegistryV2Complete(response.Code, message, registeredUser);
            });
        }

        /// <summary>
        /// True only when a wait window is cached, the session user's phone equals the typed phone,
        /// name, email and address are unchanged, and the current time lies strictly inside the
        /// window. For example, with StartTime 100 and EndTime 160, a current time of 130 gives
        /// true and 160 gives false.
        /// </summary>
        protected bool IsValidateSendSms()
        {
            var sharedTime = SharedCache.TimeWaitSmsV2;
            if (sharedTime == null)
            {
                return false;
            }
            var currentTime = DateTime.Now.CurrentSeconds();
            return User.Phone == Property.PhoneNumber.Text && !IsInfoChange() && currentTime > sharedTime.StartTime && currentTime < sharedTime.EndTime;
        }

        /// <summary>
        /// Success stores the user, starts a new SMS wait window and opens the SMS page at once.
        /// UserExited stores the user and opens the page after the dialog is accepted, without a
        /// new window. The expired-code case stores nothing and leads to sign-in.
        /// UserExitedWhenResend starts the window only on accept. Every other code just shows the
        /// message.
        /// </summary>
        protected virtual async void UserRegistryV2Complete(RegisterCode code, string message, User user)
        {
            if (code == RegisterCode.Success)
            {
                RegisterProcess.UpdateUserInDatabase(user);
                Toast.Show(message);
                RegisterUtils.SetSharedTimeWaitSms(AccountConfig);
                ShowValidateSmsPage();
            }
            else if (code == RegisterCode.UserExited)
            {
                RegisterProcess.UpdateUserInDatabase(user);
                await UnitDialog.Get().SetMessage(message).SetAcceptAction((popup =>
                {
                    ShowValidateSmsPage();
                })).Show();
            }
            else if (code == RegisterCode.Phone_Verify_Expired_Code)
            {
                await UnitDialog.Get().SetMessage(Strings.UserSignUpWhenAcountExisted).SetAcceptLabel(Strings.BtnLogin).SetAcceptAction(popup =>
                {
                    if (IOsVersion.IOs13)
                    {
                        PageMap.Replace(RegisterUtils.GetSignInPage(new SignInParam { Phone = Property.PhoneNumber.Text, IsAutoLogin = true }));
                    }
                    else
                    {
                        PageMap.Back();
                        // The caller's callback gets the result code and the trimmed phone after
                        // the page has been popped.
                        RegisterParam?.Callback?.Invoke(code, Property.PhoneNumber.Text?.Trim());
                    }
                }).Show();
            }
            else if (code == RegisterCode.UserExitedWhenResend)
            {
                RegisterProcess.UpdateUserInDatabase(user);
                await UnitDialog.Get().SetMessage(message).SetAcceptAction((popup =>
                {
                    RegisterUtils.SetSharedTimeWaitSms(AccountConfig);
                    ShowValidateSmsPage();
                })).Show();
            }
            else
            {
                await UnitDialog.Get().SetMessage(message).Show();
            }
        }

        /// <summary>
        /// Checks run in this order: field rules, then network, then terms. Only the last two show
        /// a toast here.
        /// </summary>
        protected virtual bool ValidateRegisterForm()
        {
            if (!Property.IsValidateForm())
            {
                return false;
            }

            if (!Utils.IsNetConnected())
            {
                Toast.Show(Strings.InvalidNetwork);
                return false;
            }

            if (!Property.TermsConditions.IsChecked)
            {
                Toast.Show(Strings.AccountsTermOfUsedError);
                return false;
            }

            return true;
        }

        private void ShowValidateSmsPage()
        {
            RegisterUtils.ShowValidateSmsPage(new ValidateSmsParam());
        }

        /// <summary>
        /// The phone is not compared here because IsValidateSendSms compares it separately.
        /// </summary>
        protected virtual bool IsInfoChange()
        {
            return User.Name != FullName || User.Email != Property.Email.Text || User.Address != Property.Address.Text;
        }

        private string FullName => Property.Name.Text;

        /// <summary>
        /// Opens SMS validation only for details already registered. The phone, email, name and
        /// address are compared with the session user in that order, and the first mismatch shows
        /// its own toast and stops.
        /// </summary>
        private void DoValidateSms()
        {
            if (!ValidateRegisterForm()) return;
            if (User.Phone != Property.PhoneNumber.Text)
            {
                Toast.Show(Strings.UserRegisterMessagePhoneChange);
                return;
            }
            if (User.Email != Property.Email.Text)
            {
                Toast.Show(Strings.UserRegisterMessageEmailChange);
                return;
            }
            if (User.Name != FullName)
            {
                Toast.Show(Strings.UserRegisterMessageNameChange);
                return;
            }
            if (User.Address != Property.Address.Text)
            {
                Toast.Show(Strings.UserRegisterMessageAddressChange);
                return;
            }

            ShowValidateSmsPage();
        }
    }

    /// <summary>
    /// Passed in through UpdateParam: Phone prefills the form, and Callback is invoked only on the
    /// expired-code path when the IOs13 flag is not set.
    /// </summary>
    public class RegisterParam
    {
        public String Phone { get; set; }

        public Action<RegisterCode, String> Callback { get; set; }
    }
}
