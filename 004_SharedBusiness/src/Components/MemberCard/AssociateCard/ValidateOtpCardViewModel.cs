/*
 * Completes a member card association with the code sent to the phone. UpdateParam stores the
 * details the form already sent. The confirm command checks that a code was typed, then sends
 * those details with the trimmed code to RegisterMemberCardController with CallApi set to
 * ValidateOtp. An AuthenType other than NONE counts as a wrong code; NONE closes the code popup
 * and shows a success dialog that goes back a page.
 */
using Shared.Business.Resources;
using Shared.Connect.ApiCore;
using Shared.Connect.Controller.Account.Model;
using Shared.Connect.Controller.Card;
using Shared.Core.Dialog;
using Shared.Core.MVVM;
using Shared.Core.Widget;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    /// <summary>
    /// The card waiting for the code sent to the phone: the code goes back with the details of the
    /// form (CallApi = ValidateOtp), which associates the card.
    /// </summary>
    public class ValidateOtpCardViewModel : BindableBase
    {
        /// <summary>
        /// The default keeps Param non-null before UpdateParam is called.
        /// </summary>
        private ValidateOtpCardParam _param = new ValidateOtpCardParam();
        private string _otp;

        public ValidateOtpCardViewModel()
        {
            ConfirmCommand = new DelegateCommand(ConfirmExecute, 500);
        }

        public ValidateOtpCardParam Param
        {
            get => _param;
            private set => SetProperty(ref _param, value);
        }

        public string Otp
        {
            get => _otp;
            set => SetProperty(ref _otp, value);
        }

        public DelegateCommand ConfirmCommand { get; }

        public void UpdateParam(ValidateOtpCardParam param)
        {
            Param = param;
        }

        private async void ConfirmExecute()
        {
            // A blank or whitespace-only code never reaches the server.
            if (string.IsNullOrWhiteSpace(Otp))
            {
                Toast.Show(Strings.CardRequireOtp);
                return;
            }

            // Only the member's details and the code are sent; the param's CardClass, CardType,
            // ConfirmMethod and OtpTimeOut do not go into the request.
            var request = new RegisterMemberCardRequest
            {
                MemberName = Param.CustomerName,
                PhoneNumber = Param.PhoneNumber,
                Email = Param.Email,
                Gender = Param.Gender,
                DateOfBirth = Param.DateOfBirth,
                CallApi = StatusCallApi.ValidateOtp,
                Otp = Otp.Trim()
            };
            await new RegisterMemberCardController()
                .IsWaiting(true)
                .OnSubscribe(request)
                .OnError((i, response) =>
                {
                    Toast.Show(response.GetErrorMessage(() => Strings.ValidateCardError));
                })
                .OnResponseData(async response =>
                {
                    // A call that succeeds can still reject the code: the server still asks for
                    // verification, so the rider gets a toast and the code popup stays open to try
                    // again.
                    if (response.AuthenType != OtpVerification.NONE)
                    {
                        Toast.Show(Strings.OtpCodeIncorrect);
                        return;
                    }

                    // The code dialog closes first; the success dialog then leads back from the form.
                    await LfPopupPage.DismissAsync();
                    // A tap on the background does not close this dialog, so its accept, which
                    // goes back a page, is the way out.
                    await UnitDialog.Get()
                        .SetCloseWhenBackgroundIsClicked(false)
                        .SetMessage(Strings.CreateCardSuccess)
                        .SetAcceptAction(async popup => { await PageMap.GoBack(); })
                        .Show();
                });
        }
    }
}
