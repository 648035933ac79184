/*
 * Drives the form that creates or links a member card. UpdateParam fills the fields from the
 * passed parameter, falling back to the signed-in user's stored details, and wires the date field
 * to a date picker. Gender is chosen in a bottom modal, and its label is refreshed when the view
 * reappears. AcceptExecute validates the fields and sends a registration request. Depending on the
 * response's authentication type, it opens an OTP dialog, shows a success dialog that closes and
 * navigates back, or shows a toast. UpdateParam must run before accepting, since the accept path
 * reads Param.Status.
 */
using System;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account.Model;
using Shared.Connect.Controller.Card;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Shared.Core.Widget.datepicker;
using Xamarin.Forms;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    public class CreateMemberCardViewModel : ViewModel
    {
        private string _textBtn;
        private string _textGender;
        public CreateMemberCardModel Property { get; set; }

        public DelegateCommand AcceptCommand { get; set; }

        public CreateMemberCardParam Param { get; set; }

        public string TextBtn
        {
            get { return _textBtn; }
            set { this.SetProperty(ref _textBtn, value); }
        }

        public CreateMemberCardViewModel()
        {
            // The gender wrapper is bound to GenderCommand here, so tapping it opens the picker.
            // The date wrapper gets its command later in UpdateParam, because that command needs
            // the date picker instance.
            Property = new CreateMemberCardModel
            {
                DateOfBirth = new EntryRequireViewModel<DateTime>(),
                Gender = new EntryRequireViewModel<GenderEnum>(GenderCommand)
            };
            AcceptCommand = new DelegateCommand(AcceptExecute);
        }

        public string TextGender
        {
            get { return _textGender; }
            set { this.SetProperty(ref _textGender, value); }
        }

        public void UpdateParam(CreateMemberCardParam param, SfDatePicker datePicker)
        {
            var user = SessionStore.User;
            Param = param;
            // Each text field takes the param value unless it is null, empty or whitespace, and
            // otherwise the session user's value. For example, a CustomerName of "  " falls back
            // to user.Name.
            Property.MemberName = !string.IsNullOrWhiteSpace(Param.CustomerName) ? Param.CustomerName : user.Name;
            Property.PhoneNumber = !string.IsNullOrWhiteSpace(Param.PhoneNumber) ? Param.PhoneNumber : user.Phone;
            Property.Email = !string.IsNullOrWhiteSpace(Param.Email) ? Param.Email : user.Email;
            Property.Gender.Model = Param.Gender;
            // The display label is looked up from the gender value in
            // MemberCardUtils.MapGenderEnum.
            Property.Gender.Text = MemberCardUtils.MapGenderEnum.TryGet(Param.Gender);
            Title = Param.Status == CardPaymentStatus.LinkCardAfterLink ? Strings.LinkMemberCardTitle : Strings.CreateMemberCardTitle;
            var dateOfBirth = Property.DateOfBirth;
            dateOfBirth.CommandExecute = () =>
            {
                ShowDatePicker(datePicker);
            };
            // The user's stored birthday is applied first, and a positive param Birthday then
            // overwrites it, so the param wins. Both values are in seconds. If neither value is
            // positive, Model keeps whatever it already held.
            if (user.DateOfBirth > 0)
            {
                dateOfBirth.Model = user.DateOfBirth.Second2DateTime();
            }

            if (Param.Birthday > 0)
            {
                dateOfBirth.Model = Param.Birthday.Second2DateTime();
            }

            // A default DateTime means there is no birthday, so the text is cleared and shown
            // grey. Otherwise it is formatted as dd/MM/yyyy in black, e.g. 5 March 1990 becomes
            // "05/03/1990". Later code tests this Text, not Model, to decide whether a date
            // exists.
            if (!dateOfBirth.Model.IsDefault())
            {
                dateOfBirth.Text = dateOfBirth.Model.ToString("dd/MM/yyyy");
                dateOfBirth.TextColor = Color.Black;
            }
            else
            {
                dateOfBirth.Text = string.Empty;
                dateOfBirth.TextColor = Colors.GalteTixColorGray;
            }

            TextBtn = Param.Status == CardPaymentStatus.LinkCardAfterLink ? Strings.LinkMemberCardButton : Strings.SignUpMemberCardButton;
        }

        public override void OnAppearView()
        {
            base.OnAppearView();
            // GenderCommand's Accept only sets Model, so the label is rebuilt from Model here when
            // the view appears again.
            Property.Gender.Text = MemberCardUtils.MapGenderEnum.TryGet(Property.Gender.Model);
        }

        /// <summary>
        /// Opens GenderView in a bottom modal titled with the gender string. The chosen value is
        /// stored in Property.Gender.Model.
        /// </summary>
        private async void GenderCommand()
        {
            await BottomModal.Get()
                    .SetTitle(Strings.Gender)
                    .ShowView(new GenderView(new GenderParam
                    {
                        Accept = z =>
                        {
                            Property.Gender.Model = z;
                        },
                    }));
        }

        private void ShowDatePicker(SfDatePicker datePicker)
        {
            var dateOfBirth = Property.DateOfBirth;
            // Does nothing when datePicker is null. The picker starts 18 years before now if no
            // date text is set, else at the current Model. A picked date updates both Model and
            // Text.
            datePicker?.Show(
                                (string.IsNullOrWhiteSpace(dateOfBirth.Text)) ?
                                DateTime.Now.AddYears(-18) : dateOfBirth.Model,
                                date =>
                                {
                                    var dateTime = datePicker.GetDateTimeSelected(date);
                                    dateOfBirth.Model = dateTime;
                                    dateOfBirth.Text = dateTime.ToString("dd/MM/yyyy");
                                });
        }

        private async void AcceptExecute()
        {
            if (Validate())
            {
                // Date of birth is sent as seconds only when its text is non-empty, and as null
                // otherwise. That way an unset default Model is never converted and sent.
                var request = new RegisterMemberCardRequest
                {
                    Email = Property.Email,
                    MemberName = Property.MemberName,
                    Gender = Property.Gender.Model,
                    PhoneNumber = Property.PhoneNumber,
                    DateOfBirth =
                        (string.IsNullOrWhiteSpace(Property?.DateOfBirth.Text)
                             ? null
                             : (long?)Property?.DateOfBirth.Model.CurrentSeconds()),
                    CallApi = StatusCallApi.CallApi,
                };
                // On error, the response's own message is shown, with CreateCardFail as the
                // fallback text.
                await new RegisterMemberCardController()
                      .IsWaiting()
                      .OnSubscribe(request)
                      .OnError((i, response) =>
                       {
                           Toast.Show(response.GetErrorMessage(() => Strings.CreateCardFail));
                       })
                      .OnResponseData(async response =>
                       {
                           // For OTP, a dialog that the background tap cannot close shows
                           // ValidateOtpCardView. Card details come from the response and contact
                           // fields from the request, so the OTP step uses exactly what was
                           // submitted. The title follows Param.Status.
                           if (response.AuthenType == OtpVerification.OTP)
                           {
                               await BottomDialog.Get()
                                                 .SetTitle(Param.Status == CardPaymentStatus.LinkCardAfterLink
                                                               ? Strings.ConfirmLink
                                                               : Strings.ConfirmRegister)
                                                 .SetCloseWhenBackgroundIsClicked(false)
                                                 .ShowView(new ValidateOtpCardView(
                                                               new ValidateOtpCardParam
                                                               {
                                                                   CardClass = response.CardClass,
                                                                   CardType = response.CardType,
                                                                   ConfirmMethod = response.ConfirmMethod,
                                                                   CustomerName = response.CustomerName,
                                                                   OtpTimeOut = response.OtpTimeOut,
                                                                   PhoneNumber = request.PhoneNumber,
                                                                   Email = request.Email,
                                                                   Gender = request.Gender,
                                                                   DateOfBirth = request.DateOfBirth,
                                                               }));
                           }
                           else if (response.AuthenType == OtpVerification.NONE)
                           {
                               // With no verification needed, a success dialog appears. Its accept
                               // action first dismisses the popup page, then goes back one page.
                               // Any other AuthenType only shows a toast.
                               await UnitDialog.Get()
                                               .SetCloseWhenBackgroundIsClicked(false)
                                               .SetMessage(Strings.CreateCardSuccess)
                                               .SetAcceptAction(async popup =>
                                               {
                                                   await LfPopupPage.DismissAsync();
                                                   await PageMap.GoBack();
                                               })
                                               .Show();
                           }
                           else
                           {
                               Toast.Show(Strings.FeatureIsBeingDeveloped);
                           }
                       });
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a toast. Name is required, and
        /// phone is required and must pass IsVnPhoneNumber. Date of birth and gender are not
        /// checked.
        /// </summary>
        private bool Validate()
        {
            if (string.IsNullOrWhiteSpace(Property.MemberName))
            {
                Toast.Show(Strings.ValidateMemberName);
                return false;
            }

            if (string.IsNullOrWhiteSpace(Property.PhoneNumber))
            {
                Toast.Show(Strings.ValidatePhoneNumber);
                return false;
            }

            if (!Property.PhoneNumber.IsVnPhoneNumber())
            {
                Toast.Show(Strings.ValidateCorrectPhoneNumber);
                return false;
            }

            // Email is optional: an empty or whitespace value passes, and only a non-empty one
            // must pass IsEmail.
            if (!string.IsNullOrWhiteSpace(Property.Email) && !Property.Email.IsEmail())
            {
                Toast.Show(Strings.ValidateCorrectEmail);
                return false;
            }

            return true;
        }
    }
}
