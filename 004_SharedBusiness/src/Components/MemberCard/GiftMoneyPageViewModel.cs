/*
 * Runs a page that sends money from the user's card balance to another phone number. The amount
 * comes either from typed text, which is reparsed and reformatted on each change, or from a tapped
 * preset. Both paths store it in InputMoneyLabel.Model and flag an error when it exceeds the
 * balance that UpdateParam loads. The receiver's phone is checked by a server call that fills
 * ReceiverName and Serial and stores the confirmed number in ReceiverPhoneLabel.Model. Sending
 * needs that confirmed number to still match the typed text, then a confirm dialog, and on success
 * the page goes back.
 */
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Card;
using Syncfusion.ListView.XForms;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Core;
using Shared.Core.Constant;
using Shared.Core.Dependency;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;

namespace Shared.Business.Components.MemberCard
{
    public class GiftMoneyPageViewModel : WaitViewViewModel
    {
        /// <summary>
        /// Model holds the parsed amount, Text its formatted form, and IsError is set when Model is
        /// above the balance.
        /// </summary>
        private EntryRequireViewModel<int> _inputMoneyLabel;
        private ObservableCollection<WalletRechargeItem> _dataSet;
        private string _receiverName;
        /// <summary>
        /// Returned by receiver validation and sent as DestinateSerial with the gift request.
        /// </summary>
        private string _serial;
        private string _note;
        /// <summary>
        /// Filled only by UpdateParam; its Model is what amounts are compared against.
        /// </summary>
        private LabelViewModel<string, int> _accountBalance;

        public EntryRequireViewModel<int> InputMoneyLabel
        {
            get => _inputMoneyLabel;
            set => SetProperty(ref _inputMoneyLabel, value);
        }

        /// <summary>
        /// Text is what the user typed or picked; Model is the last mobile the server confirmed,
        /// and GiftMoneyExecute requires the two to be equal.
        /// </summary>
        public LabelViewModel<string, string> ReceiverPhoneLabel { get; set; }

        public string Note
        {
            get => _note;
            set => SetProperty(ref _note, value);
        }

        public ObservableCollection<WalletRechargeItem> DataSet
        {
            get => _dataSet;
            set => SetProperty(ref _dataSet, value);
        }

        public LabelViewModel<string, int> AccountBalance
        {
            get => _accountBalance;
            set => SetProperty(ref _accountBalance, value);
        }

        public string ReceiverName
        {
            get => _receiverName;
            set => SetProperty(ref _receiverName, value);
        }

        public string Serial
        {
            get => _serial;
            set => SetProperty(ref _serial, value);
        }

        public DelegateCommand<object> ListViewTapCommand { get; set; }
        public DelegateCommand ValidateReceiverCommand { get; set; }
        public DelegateCommand GiftMoneyCommand { get; }
        public DelegateCommand OpenContactCommand { get; set; }

        public GiftMoneyPageViewModel()
        {
            // Six preset amounts for the list; tapping one fills the entry.
            DataSet = new ObservableCollection<WalletRechargeItem>
            {
                new WalletRechargeItem(500_000,0),
                new WalletRechargeItem(1_000_000,1),
                new WalletRechargeItem(1_500_000,2),
                new WalletRechargeItem(2_000_000,3),
                new WalletRechargeItem(2_500_000,4),
                new WalletRechargeItem(3_000_000,5)
            };

            OpenContactCommand = new DelegateCommand(OpenContactExecute);
            ListViewTapCommand = new DelegateCommand<object>(OnItemListClick);
            ValidateReceiverCommand = new DelegateCommand(ValidateReceiverExecute);
            GiftMoneyCommand = new DelegateCommand(GiftMoneyExecute);
            AccountBalance = new LabelViewModel<string, int>();
            // Text changes run MoneyChangeExecute, which keeps Model and Text in step.
            InputMoneyLabel = new EntryRequireViewModel<int>(MoneyChangeExecute)
            {
                TextChangeCommand = new Command(o => MoneyChangeExecute())
            };
            ReceiverPhoneLabel = new LabelViewModel<string, string>();
            WaitState = WaitViewState.Rerun;
        }

        void MoneyChangeExecute()
        {
            // Non-digits are stripped before parsing, so "1.500.000" becomes 1500000 and is shown
            // again via FormatNumber. Empty text or a value beyond int range fails TryParse and
            // leaves money at 0.
            int.TryParse(Utils.RemoveCharNotNumber(InputMoneyLabel.Text), out var money);

            InputMoneyLabel.Model = money;

            // A zero amount clears the field instead of showing "0", so typing "0" empties it.
            if (money == 0)
            {
                InputMoneyLabel.Text = string.Empty;
            }
            else
            {
                InputMoneyLabel.Text = money.FormatNumber();
            }

            ValidateRemainMoney();
        }

        private void OnItemListClick(object obj)
        {
            // Only taps on records with data are handled; other item types are ignored.
            if (!(obj is ItemTappedEventArgs e) || e.ItemType != ItemType.Record || e.ItemData == null)
                return;

            var item = e.ItemData.CastObject<WalletRechargeItem>();

            InputMoneyLabel.Model = item.Money;
            InputMoneyLabel.Text = item.Money.FormatNumber();

            ValidateRemainMoney();
        }

        /// <summary>
        /// IsError is recomputed only here, that is, when the amount changes.
        /// </summary>
        private void ValidateRemainMoney()
        {
            // The comparison is strict, so with a balance of 1,000,000 an amount of exactly
            // 1,000,000 is accepted.
            if (InputMoneyLabel.Model > AccountBalance.Model)
            {
                InputMoneyLabel.IsError = true;
            }
            else
            {
                InputMoneyLabel.IsError = false;
            }
        }

        private async void ValidateReceiverExecute()
        {
            // An empty phone number shows a toast and sends no request.
            if (string.IsNullOrEmpty(ReceiverPhoneLabel.Text))
            {
                Toast.Show(Strings.PleaseEnterReceiverPhoneNumber);
                return;
            }

            WaitState = WaitViewState.Rerun;

            var request = new ValidateCardToGiftRequest
            {
                Mobile = ReceiverPhoneLabel.Text,
                UserName = SessionStore.User.Phone,
                Password = SessionStore.User.Password
            };

            await new ValidateCardToGiftController().OnSubscribe(request)
                .IsError(response =>
                {
                    // Anything but an Ok status counts as failure, including a null response or
                    // null Data.
                    return response?.Data?.Status != CardPaymentStatus.Ok;
                })
                .OnError((i, response) =>
                {
                    WaitState = WaitViewState.Finish;

                    // The message falls back from Data.Message to the top-level Message, then to a
                    // generic string.
                    var messageString = response?.Data?.Message;
                    if (string.IsNullOrEmpty(messageString))
                    {
                        messageString = response?.Message;
                    }
                    if (string.IsNullOrEmpty(messageString))
                    {
                        messageString = Strings.CheckReceiverInfoFailed;
                    }

                    Toast.Show(messageString);
                })
                .OnComplete(response =>
                {
                    ReceiverName = response.CustomerName;
                    Serial = response.Serial;

                    WaitState = WaitViewState.Complete;

                    // Overwriting Text with the confirmed mobile makes the match check in
                    // GiftMoneyExecute pass until the user edits the number.
                    ReceiverPhoneLabel.Model = response.Mobile;
                    ReceiverPhoneLabel.Text = ReceiverPhoneLabel.Model;
                });
        }

        private async void GiftMoneyExecute()
        {
            // Checks run in order: balance, then a non-zero amount, then a validated receiver; the
            // first that fails stops the send.
            if (InputMoneyLabel.IsError)
            {
                Toast.Show(Strings.NotEnoughBalance);
                return;
            }

            if (InputMoneyLabel.Model == 0)
            {
                Toast.Show(Strings.PleaseEnterMoneyAmount);
                return;
            }

            // If the number was never validated or was edited since, the user is offered a
            // revalidation. This tap sends nothing even if they accept, so the gift needs another
            // tap.
            if (ReceiverPhoneLabel.Text?.Equals(ReceiverPhoneLabel.Model) != true)
            {
                await UnitDialog.Get()
                    .SetMessage(Strings.UpdateNewReceiver)
                    .SetAcceptAction(x => { ValidateReceiverExecute(); })
                    .Show();
                return;
            }

            string receiverInfo;
            // Without a validated name, the confirm message shows only the phone number.
            if (string.IsNullOrEmpty(ReceiverName))
            {
                receiverInfo = ReceiverPhoneLabel.Text ?? "";
            }
            else
            {
                receiverInfo = $"{ReceiverName} {ReceiverPhoneLabel.Text}";
            }

            var message = string.Format(Strings.GiftMoneyConfirmNotify, InputMoneyLabel.Text, receiverInfo);

            await PairDialog.Get().SetMessage(message).SetAcceptAction(async popup =>
            {
                // Built only after the user accepts the confirmation; CompanyId falls back to 0
                // when there is no company.
                var request = new CustCardGiftMoneyRequest
                {
                    Password = SessionStore.User.Password,
                    UserName = SessionStore.User.Name,
                    CompanyId = SessionStore.Current.Companies?.FirstOrDefault()?.CompanyKey ?? 0,
                    Mobile = SessionStore.User.Phone,
                    Amount = InputMoneyLabel.Model,
                    DestinateMobile = ReceiverPhoneLabel.Text,
                    DestinateSerial = Serial,
                    Note = Note
                };

                // A failed call toasts the server message, or a generic text when it is empty.
                await new CustCardGiftMoneyController()
                    .OnSubscribe(request)
                    .IsWaiting(true)
                    .OnError((i, response) => { Toast.Show(string.IsNullOrEmpty(response.Message) ? Strings.GiftMoneyFailed : response.Message); })
                    .OnComplete(async response =>
                    {
                        // A completed call can still report failure; only Success shows the dialog
                        // whose accept goes back a page.
                        if (response.Success)
                        {
                            await UnitDialog.Get().SetMessage(Strings.GiftMoneySucceeded).SetAcceptAction(p => PageMap.Back()).Show();
                        }
                        else
                        {
                            Toast.Show(string.IsNullOrEmpty(response.Message) ? Strings.GiftMoneyFailed : response.Message);
                        }
                    });
            }).Show();
        }

        private async void OpenContactExecute()
        {
            try
            {
                // Permission is requested only when not already granted; a refusal leads to a
                // dialog that opens the app settings. Exceptions are swallowed, so a failure here
                // does nothing visible.
                if (await Permissions.CheckStatusAsync<Permissions.ContactsRead>() == PermissionStatus.Granted)
                {
                    // Not awaited; PickContactAsync handles its own exceptions.
                    PickContactAsync();
                }
                else if (await Permissions.RequestAsync<Permissions.ContactsRead>() == PermissionStatus.Granted)
                {
                    PickContactAsync();
                }
                else
                {
                    await UnitDialog.Get().SetAcceptLabel(Strings.Settings).SetMessage(Strings.ContactListReadRequest).SetAcceptAction(popup =>
                    {
                        NativeHelperService.Current.OpenAppSetting("");
                    }).Show();
                }
            }
            catch (System.Exception)
            {

            }
        }

        private async void PickContactAsync()
        {
            try
            {
                var contact = await Contacts.PickContactAsync();

                // A cancelled pick returns null and leaves the current number as it is.
                if (contact == null)
                    return;

                // Only the contact's first phone is used; this is null when the contact has none.
                var phoneNumber = contact.Phones?.FirstOrDefault()?.PhoneNumber;

                // The picked number is checked as a typed one is, so the name and serial sent
                // are those of this receiver.
                ReceiverPhoneLabel.Text = phoneNumber.RemoveCharNotNumber();
                ValidateReceiverExecute();
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Sets the balance used by ValidateRemainMoney and its money-formatted display text.
        /// </summary>
        public void UpdateParam(MemberCardV4Model model)
        {
            AccountBalance.Model = model.CurrentMoney;
            AccountBalance.Text = model.CurrentMoney.FormatMoney();
        }
    }
}
