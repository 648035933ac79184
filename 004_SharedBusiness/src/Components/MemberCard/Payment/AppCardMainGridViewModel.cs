/*
 * Builds the screen state for paying a trip with an internal member card and sends that payment.
 * UpdateParam must run first: it stores the page parameter and copies the card, trip and money
 * data into the shared AppCardProperty, masking the serial and phone number on the way. The note
 * editor writes the trimmed note both to the displayed Note and to Property.NotePayment. The
 * confirm command sends the payment request built from the same parameter. A success dialog then
 * leaves the flow, and any failure shows an alert.
 */
using System;
using Shared.Business.Components.Home.Main;
using Shared.Business.Form;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Card;
using Shared.Connect.Controller.Wallet;
using Shared.Connect.ApiCore;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.Model;
using Shared.Core.MVVM;
using Shared.Core.Utilities;

namespace Shared.Business.Components.MemberCard.Payment
{
    public class AppCardMainGridViewModel : MainViewModel
    {
        public AppCardProperty Property { get; }
        /// <summary>
        /// Reads through _param, so any use before UpdateParam has stored a parameter throws a
        /// NullReferenceException.
        /// </summary>
        private CardPaymentModel CompCardModel => _param.CardPaymentModel;
        private AppCardPageParam _param;

        private string _note;

        public string Note
        {
            get => _note;
            set => SetProperty(ref _note, value);
        }
        public DelegateCommand NoteCommand { get; set; }
        public AppCardMainGridViewModel()
        {
            Property = new AppCardProperty
            {
                ConfirmButtonCommand = new DelegateCommand(() => PositiveButtonExecute())
            };
            NoteCommand = new DelegateCommand(NoteExecute);
            // Note starts as the input label so the row shows a prompt, while NotePayment stays
            // null until the editor accepts text.
            Note = Strings.SNoteFragmentInputLabel;
        }

        private void NoteExecute()
        {
            // The editor is seeded from NotePayment rather than Note, so the prompt label is never
            // offered as text to edit.
            PageMap.ShowEditNotePage(new EditNotePageParams
            {
                Title = Strings.SNoteFragmentInputLabel,
                TextHolder = Strings.SNoteFragmentInputLabel,
                Text = Property.NotePayment,
                Cancel = PageMap.Back,
                Accept = (s) => {
                    PageMap.Back();
                    // The trimmed text goes to both fields: Note is what the row shows and
                    // NotePayment is what the payment request sends, so they must stay in step.
                    Note = s?.Trim();
                    Property.NotePayment = s?.Trim();
                }
            });
        }

        /// <summary>
        /// Serial and Mobile must be non-null, because their Length is read to build the masks.
        /// </summary>
        public void UpdateParam(AppCardPageParam vnPayPageParam)
        {
            _param = vnPayPageParam;
            Title = Strings.PaymentInternalCard;
            Property.TripCode = CompCardModel.BookId;
            Property.PaymentTime = DateTime.Now;
            Property.TripTime = CompCardModel.CreatedTripTime.Second2DateTime();
            // The mask arguments come from the serial length. For a 12-character serial this
            // passes 4 and 12 - 3 - 4 = 5.
            Property.SerialNumber = CompCardModel.Serial.CreateWaterMark(4, CompCardModel.Serial.Length - 3 - 4,'*');
            Property.ExpireDate = Shared.Core.Utilities.Utils.ConvertLongToDatetime(CompCardModel.ExpireDate); ;
            if (vnPayPageParam.CardPaymentModel.IsCardTypeShow)
            {
                Property.PaidMethodType = CompCardModel.PaidMethod == PaidMethod.Posprepaid
                    ? Strings.PostpaidCard
                    : Strings.PrepaidCard;
            }
            else
            {
                Property.PaidMethodType = String.Empty;
            }
            // The limit row is visible only for postpaid cards. Its text is LimitName when that is
            // set, else the formatted Limit when it is above zero, else the unlimited label.
            Property.ExpireCardLayout = new LabelViewModel
            {
                IsVisible = CompCardModel.PaidMethod == PaidMethod.Posprepaid,
                Text = !string.IsNullOrWhiteSpace(CompCardModel.LimitName)
                    ? CompCardModel.LimitName
                    : CompCardModel.Limit > 0
                        ? Strings.PostpaidCardMaxMoney.Formats(Shared.Core.Utilities.Utils.FormatMoney(CompCardModel.Limit))
                        : Strings.PostpaidCardUnLimit
            };

            // When both names are blank, CustomerName keeps whatever value an earlier call left.
            if (!string.IsNullOrWhiteSpace(CompCardModel.CustomerName))
            {
                Property.CustomerName = CompCardModel.CustomerName;
            }
            else if (!string.IsNullOrWhiteSpace(CompCardModel.PartnerName))
            {
                Property.CustomerName = CompCardModel.PartnerName;
            }
            // For a 10-digit mobile number this passes 0 and 7.
            Property.PhoneNumber = CompCardModel.Mobile.CreateWaterMark(0, CompCardModel.Mobile.Length-3, '*');
            Property.TotalPayment = new LabelViewModel<double>
            {
                Text = _param.TotalMoney
            };
            Property.ReceiverName = SessionStore.User.Name;
        }

        private void PositiveButtonExecute()
        {
            PaidByCard();
        }

        private async void PaidByCard()
        {
            // Coordinate is built as LatLng(0, 0), and the initializer then overwrites it with the
            // current vehicle position. A transport error shows the response's message, or the
            // fail text when it has none.
            await new PayForCustomerTripController().IsWaiting().OnSubscribe(new PayForCustomerTripRequest
            {
                Serial = CompCardModel.Serial,
                BookId = CompCardModel.BookId,
                TotalMoney = _param.TotalMoney,
                PaymentAppId = PaymentAppId.InternalCard,
                Note = Property.NotePayment,
                Coordinate = new LatLng(0, 0)
                {
                    Latitude = Vehicle.Current.Lat, Longitude = Vehicle.Current.Lng
                },
                QrSource = _param.DriverQrCode.QrSource
            }).OnError(async (i, response) => ShowAlert(response.GetErrorMessage(() => Strings.PaymentInternalCardPayFail))).OnComplete(async (response) =>
            {
                // The call can complete without a Success status, so a failure can arrive here as
                // well as through OnError.
                if (response.Status == PaidByCardStatus.Success)
                {
                    // The dialog cannot be dismissed by tapping outside it. Accepting it removes
                    // the previous page and then goes back, so two pages leave the stack.
                    UnitDialog.Get().SetCloseWhenBackgroundIsClicked(false).SetMessage(Strings.PaymentInternalCardPaySuccess).SetAcceptAction(async popup => {
                        PageUtils.RemovePreviousPage();
                        await PageMap.GoBack();
                    }).ShowAsync();
                }
                else
                {
                    // Falls back to the generic fail text when the server message is blank.
                    ShowAlert(string.IsNullOrWhiteSpace(response.Msg) ? Strings.PaymentInternalCardPayFail : response.Msg);
                }
            });
        }

        private void ShowAlert(string s)
        {
            UnitDialog.Get()
                .SetCloseWhenBackgroundIsClicked(false).SetMessage(s)
                .ShowAsync();
        }
    }
}
