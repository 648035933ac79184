/*
 * Drives the SMS code step: it checks a 4-character code locally, sends it to the server through
 * RegisterProcess, and handles each result code. A one-second timer counts down to the end of the
 * wait window kept in SharedCache.TimeWaitSmsV2 and shows the remaining time. When the window ends
 * or is cleared, the timer gives way to the resend option. UpdateParam starts the countdown, a
 * successful resend opens a new window and restarts it, and OnDestroy or a successful check stops
 * it. The soft keyboard subscription made on appearing is dropped on destroy, and the logo hides
 * while the keyboard is up.
 */
using System;
using Shared.Business.Base;
using Shared.Business.Config;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Preference;
using Shared.Connect.Constant;
using Shared.Core.Constant;
using Shared.Core.Dependency;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.Interface;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Xamarin.Forms;

namespace Shared.Business.Components.Register
{
    /// <summary>
    /// The SMS code step of sign-in and sign-up: the 4-digit code is checked on the server, and a
    /// new code can be asked for once the wait window (SharedCache.TimeWaitSmsV2) has run out; the
    /// countdown shows until then.
    /// </summary>
    public class ValidateSmsViewModel : BaseViewModel, ISoftKeyboardCycle
    {
        /// <summary>
        /// Used only to check the trimmed code length before any call to the server.
        /// </summary>
        private const int CodeLength = 4;
        private string _phoneNumber;
        private string _verifyCode;
        private bool _isCodeError;
        private bool _isFocus = true;
        private bool _isVisibleLogo = true;
        private bool _showTimer;
        private bool _isRetrySms;
        private string _remainTime;
        /// <summary>
        /// Guards against a second timer when StartCountdown runs while one is still ticking.
        /// </summary>
        private bool _isTimerRunning;
        /// <summary>
        /// Set on destroy or on a successful check; the next timer tick then ends the timer.
        /// </summary>
        private bool _isDestroyed;

        public ValidateSmsViewModel()
        {
            AccountConfig = ConfigParam.GetAccountConfig();
            VerifyByPhoneCommand = new DelegateCommand(VerifyByPhone, 500);
            OnResendCodeV2Command = new DelegateCommand(ResendCode, 500);
            BackCommand = new DelegateCommand(() => OnBackButtonPressed(), 500);
        }

        public AccountConfig AccountConfig { get; }

        public ValidateSmsParam Param { get; private set; }

        public DelegateCommand VerifyByPhoneCommand { get; }

        public DelegateCommand OnResendCodeV2Command { get; }

        public DelegateCommand BackCommand { get; }

        /// <summary>The phone the code was sent to: the session's user.</summary>
        public string PhoneNumber
        {
            get => _phoneNumber;
            set => SetProperty(ref _phoneNumber, value);
        }

        public string VerifyCode
        {
            get => _verifyCode;
            set
            {
                SetProperty(ref _verifyCode, value);
                // Any edit clears the error mark left by a failed check.
                IsCodeError = false;
            }
        }

        public bool IsCodeError
        {
            get => _isCodeError;
            set => SetProperty(ref _isCodeError, value);
        }

        public bool IsFocus
        {
            get => _isFocus;
            set => SetProperty(ref _isFocus, value);
        }

        public bool IsVisibleLogo
        {
            get => _isVisibleLogo;
            set => SetProperty(ref _isVisibleLogo, value);
        }

        public bool ShowTimer
        {
            get => _showTimer;
            set => SetProperty(ref _showTimer, value);
        }

        public bool IsRetrySms
        {
            get => _isRetrySms;
            set => SetProperty(ref _isRetrySms, value);
        }

        public string RemainTime
        {
            get => _remainTime;
            set => SetProperty(ref _remainTime, value);
        }

        public void UpdateParam(ValidateSmsParam param)
        {
            Param = param;
            // Read from the session user, not from the param; null if there is none.
            PhoneNumber = SessionStore.User?.Phone;
            // With a window still open from an earlier send, the countdown resumes; with none, the
            // resend option shows at once.
            StartCountdown();
        }

        public override void OnAfterAppearing()
        {
            SoftKeyboardHandler.Current.Subscribe(this);
            // A code that reached the phone (RegisterUtils.SetSharedOtpMessage) fills the field.
            var otp = SharedCache.TimeWaitSmsV2?.SmsOtpCode;
            // Only an empty field is filled, so a code the user is typing is not overwritten.
            if (string.IsNullOrWhiteSpace(VerifyCode) && !string.IsNullOrWhiteSpace(otp))
                VerifyCode = otp;
        }

        public override void OnDestroy()
        {
            _isDestroyed = true;
            SoftKeyboardHandler.Current.UnSubscribe(this);
        }

        public void NotifyOnSoftKeyboard(bool isVisible)
        {
            IsVisibleLogo = !isVisible;
        }

        public override bool OnBackButtonPressed()
        {
            NativeHelperService.Current.CloseKeyboard();
            // Back, whether hardware or the command, closes the keyboard, leaves through
            // RegisterUtils, and returns true.
            RegisterUtils.GoBackFromValidateSmsPage();
            return true;
        }

        private async void VerifyByPhone()
        {
            if (!Utils.IsNetConnected())
            {
                Toast.Show(Strings.InvalidNetwork, ToastDuration.Short);
                return;
            }
            var code = VerifyCode?.Trim();
            // " 1234 " passes after trimming; "123" or "12345" only marks the field, with no
            // server call.
            if (string.IsNullOrEmpty(code) || code.Length != CodeLength)
            {
                IsCodeError = true;
                return;
            }
            // A right code signs the customer in and RegisterProcess shows the next page.
            await RegisterProcess.VerifyByPhone(PhoneNumber, code, (result, message) =>
            {
                switch (result)
                {
                    case RegisterCode.Success:
                    case RegisterCode.SignUpSuccess:
                        // RegisterProcess has already stored the customer and shown the next page;
                        // this ends the countdown timer.
                        _isDestroyed = true;
                        break;
                    case RegisterCode.WrongCode:
                        IsCodeError = true;
                        Toast.Show(message, ToastDuration.Short);
                        break;
                    case RegisterCode.ExpiredCode:
                        // No code waits any more: a new one can be asked for at once.
                        SharedCache.TimeWaitSmsV2 = null;
                        StopCountdown();
                        UnitDialog.Get().SetMessage(message).ShowAsync();
                        break;
                    default:
                        UnitDialog.Get().SetMessage(message).ShowAsync();
                        break;
                }
            });
        }

        private async void ResendCode()
        {
            if (!Utils.IsNetConnected())
            {
                Toast.Show(Strings.InvalidNetwork, ToastDuration.Short);
                return;
            }
            await RegisterProcess.ResendCode(PhoneNumber, (result, message) =>
            {
                if (result == RegisterCode.Success)
                {
                    Toast.Show(message, ToastDuration.Short);
                    VerifyCode = string.Empty;
                    // The new window must be stored before StartCountdown, which reads it; with no
                    // open window it would show the resend option again.
                    RegisterUtils.SetSharedTimeWaitSms(AccountConfig);
                    StartCountdown();
                }
                else
                {
                    UnitDialog.Get().SetMessage(message).ShowAsync();
                }
            });
        }

        /// <summary>Counts down to the end of the wait window; with none open, resending is offered at once.</summary>
        private void StartCountdown()
        {
            if (!UpdateRemainTime())
                return;
            if (_isTimerRunning)
                return;
            _isTimerRunning = true;
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                // The timer keeps running only while the page lives and time remains; returning
                // false stops Device.StartTimer.
                _isTimerRunning = !_isDestroyed && UpdateRemainTime();
                return _isTimerRunning;
            });
        }

        /// <summary>False once the window is over (or there is none): the countdown hides and resending shows.</summary>
        private bool UpdateRemainTime()
        {
            var window = SharedCache.TimeWaitSmsV2;
            // The remainder is read as seconds: 95 shows as "01:35", and 0 or less ends the
            // window.
            var remain = window == null ? 0 : window.EndTime - DateTime.Now.CurrentSeconds();
            if (remain <= 0)
            {
                StopCountdown();
                return false;
            }
            RemainTime = TimeSpan.FromSeconds(remain).ToString(@"mm\:ss");
            ShowTimer = true;
            // The timer and the resend option are shown one at a time.
            IsRetrySms = false;
            return true;
        }

        private void StopCountdown()
        {
            ShowTimer = false;
            IsRetrySms = true;
            RemainTime = string.Empty;
        }
    }
}
