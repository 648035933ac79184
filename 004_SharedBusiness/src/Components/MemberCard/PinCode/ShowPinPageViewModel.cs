/*
 * Shows a card's payment PIN masked or in clear, toggled by a command, and opens the change page
 * seeded with the serial and current PIN. PinText is rebuilt whenever PinCode or IsShowPin is set,
 * so the two setters keep it in step. A PIN changed on the next page comes back here first, then
 * goes on to the caller's callback.
 */
using Shared.Core.MVVM;
using bResource = Shared.Business.Resources;

namespace Shared.Business.Components.MemberCard.PinCode
{
    /// <summary>
    /// Shows the payment PIN of a card, hidden until the eye is tapped, and leads to changing it.
    /// </summary>
    public class ShowPinPageViewModel : ViewModel
    {
        private ShowPinParam _param = new ShowPinParam();
        private string _serial;
        private string _pinCode;
        private bool _isShowPin;
        private string _pinText;
        /// <summary>
        /// Starts as the hidden-state icon, matching the initial false of IsShowPin.
        /// </summary>
        private string _eyeIcon = "\uF070";

        public ShowPinPageViewModel()
        {
            Title = bResource.Strings.PaymentPinInfo;
            // Flipping IsShowPin also swaps EyeIcon and rebuilds PinText through its setter.
            ShowPinCommand = new DelegateCommand(() => IsShowPin = !IsShowPin, 500);
            ChangePinCommand = new DelegateCommand(ChangePinExecute, 500);
        }

        public string Serial
        {
            get => _serial;
            set => SetProperty(ref _serial, value);
        }

        public string PinCode
        {
            get => _pinCode;
            set
            {
                SetProperty(ref _pinCode, value);
                UpdatePinText();
            }
        }

        public bool IsShowPin
        {
            get => _isShowPin;
            set
            {
                SetProperty(ref _isShowPin, value);
                EyeIcon = value ? "\uF06E" : "\uF070";
                UpdatePinText();
            }
        }

        /// <summary>The PIN, or one dot a digit while it is hidden.</summary>
        public string PinText
        {
            get => _pinText;
            set => SetProperty(ref _pinText, value);
        }

        public string EyeIcon
        {
            get => _eyeIcon;
            set => SetProperty(ref _eyeIcon, value);
        }

        public DelegateCommand ShowPinCommand { get; }

        public DelegateCommand ChangePinCommand { get; }

        public void UpdateParam(ShowPinParam param)
        {
            _param = param;
            Serial = param.Serial;
            PinCode = param.PinCode;
        }

        private void UpdatePinText()
        {
            // Hidden, "1234" becomes four dots; a null PIN gives an empty text; shown, the PIN
            // itself.
            PinText = IsShowPin ? PinCode : new string('•', PinCode?.Length ?? 0);
        }

        private void ChangePinExecute()
        {
            PageMap.Next(new ChangePinPageV3(new ChangePinParam
            {
                Serial = Serial,
                CurrentPin = PinCode,
                Callback = s =>
                {
                    // Setting PinCode refreshes PinText, so this page shows the new PIN before the
                    // caller is told.
                    PinCode = s;
                    _param.ChangePinCallback?.Invoke(s);
                }
            }));
        }
    }
}
