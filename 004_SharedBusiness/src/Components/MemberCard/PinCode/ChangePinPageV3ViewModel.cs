/*
 * Checks a new payment PIN, typed twice, against the configured length. It then sends the PIN with
 * the card serial, the current PIN, and the session user's phone and password. UpdateParam must
 * run before the accept command, since the request and the success callback read the param it
 * stores. A failed call or a non-Ok status shows the server's message in a toast, or a stock
 * failure text when there is none. Success tells the caller the new PIN, then shows a dialog whose
 * accept goes back.
 */
using Shared.Business.Config;
using Shared.Business.Storage;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Card;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using bResource = Shared.Business.Resources;

namespace Shared.Business.Components.MemberCard.PinCode
{
    /// <summary>
    /// Changes the payment PIN of a card: the new PIN twice, of the configured length, sent with the
    /// current PIN.
    /// </summary>
    public class ChangePinPageV3ViewModel : ViewModel
    {
        /// <summary>
        /// Empty until UpdateParam replaces it with the page's param.
        /// </summary>
        private ChangePinParam _param = new ChangePinParam();
        private string _serial;
        private string _newPin;
        private string _confirmPin;

        public ChangePinPageV3ViewModel()
        {
            Title = bResource.Strings.ChangePinTitle;
            // Read once here; every length check in AcceptExecute uses this value.
            PinLength = ConfigParam.GetMemberCardAndBonusPointConfig().PinLength;
            AcceptCommand = new DelegateCommand(AcceptExecute, 500);
        }

        public int PinLength { get; }

        public string Serial
        {
            get => _serial;
            set => SetProperty(ref _serial, value);
        }

        public string NewPin
        {
            get => _newPin;
            set => SetProperty(ref _newPin, value);
        }

        public string ConfirmPin
        {
            get => _confirmPin;
            set => SetProperty(ref _confirmPin, value);
        }

        public DelegateCommand AcceptCommand { get; }

        public void UpdateParam(ChangePinParam param)
        {
            _param = param;
            Serial = param.Serial;
        }

        private async void AcceptExecute()
        {
            // A null entry counts as length 0; with PinLength 6, "12345" stops here and the toast
            // names 6.
            if ((NewPin?.Length ?? 0) != PinLength)
            {
                Toast.Show(bResource.Strings.PinLengthError.Formats(PinLength), ToastDuration.Short);
                return;
            }

            if ((ConfirmPin?.Length ?? 0) != PinLength)
            {
                Toast.Show(bResource.Strings.ConfirmPinLengthError.Formats(PinLength), ToastDuration.Short);
                return;
            }

            // Both entries have the required length here, but they must also match character for
            // character.
            if (!NewPin.Equals(ConfirmPin))
            {
                Toast.Show(bResource.Strings.PinDoesNotMatch, ToastDuration.Short);
                return;
            }

            // Captured before the call so the callback reports the PIN that was sent, even if the
            // field is edited while waiting.
            var newPin = NewPin;
            await new ChangeCardPinController()
                .OnSubscribe(new ChangeCardPinRequest
                {
                    UserName = SessionStore.User.Phone,
                    Password = SessionStore.User.Password,
                    Serial = _param.Serial,
                    CurrentPin = _param.CurrentPin,
                    NewPin = newPin
                })
                .IsWaiting(true)
                .OnError((code, response) =>
                {
                    Toast.Show(string.IsNullOrEmpty(response?.Message) ? bResource.Strings.ChangePinFailed2 : response.Message,
                        ToastDuration.Short);
                })
                .OnComplete(async response =>
                {
                    if (response.Status != CardPaymentStatus.Ok)
                    {
                        Toast.Show(string.IsNullOrEmpty(response.Message) ? bResource.Strings.ChangePinFailed2 : response.Message,
                            ToastDuration.Short);
                        return;
                    }

                    // The caller hears the new PIN before the success dialog opens, and only on an
                    // Ok status.
                    _param.Callback?.Invoke(newPin);
                    await UnitDialog.Get()
                        .SetTitle(bResource.Strings.ChangePinSucceed)
                        .SetMessage(bResource.Strings.ChangePinSucceedDialog)
                        .SetCloseWhenBackgroundIsClicked(false)
                        .SetAcceptAction(popup => PageMap.Back())
                        .Show();
                });
        }
    }
}
