/*
 * View model for a page that collects another passenger's phone number and name when booking on
 * their behalf, optionally paid by card. UpdateParam seeds the fields from a BookForOtherParamG7
 * and must run before the page is used, because cancelling reads the param's Model directly. The
 * phone entry is re-validated on every edit, and the contact button fills the phone and name from
 * the device address book once permission is obtained. Accept validates the phone and asks for
 * confirmation. For card payment it also checks a fetched config before passing a new User to the
 * param's AcceptAction. Cancel may ask for confirmation before invoking CancelAction and
 * navigating back.
 */
using System;
using System.Linq;
using Shared.Business.Components.Home.Main;
using Shared.Business.Resources;
using Shared.Business.Storage.Bo;
using Shared.Business.Utilities;
using Shared.Core.Constant;
using Shared.Core.Dependency;
using Shared.Core.Dialog;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Xamarin.Essentials;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm.BookForOther
{
    public class BookForOtherPageViewModel : ViewModel
    {
        /// <summary>
        /// Assigned only in UpdateParam; CancelExecute and AcceptExecute read it to reach the
        /// caller's model and callbacks.
        /// </summary>
        private BookForOtherParamG7 _param;

        private string _passengerName;

        public DelegateCommand AcceptCommand { get; set; }

        public DelegateCommand CancelCommand { get; set; }

        public DelegateCommand OpenContactCommand { get; set; }

        public string PassengerName
        {
            get => _passengerName;
            set => SetProperty(ref _passengerName, value);
        }

        private EntryRequireViewModel _phoneNumber;

        public EntryRequireViewModel PhoneNumber
        {
            get => _phoneNumber;
            set => SetProperty(ref _phoneNumber, value);
        }

        private CheckBoxViewModel _payWithCard;

        public CheckBoxViewModel PayWithCard
        {
            get => _payWithCard;
            set => SetProperty(ref _payWithCard, value);
        }

        public BookForOtherPageViewModel()
        {
            OpenContactCommand = new DelegateCommand(OpenContactExecute);
            AcceptCommand = new DelegateCommand(AcceptExecute);
            CancelCommand = new DelegateCommand(CancelExecute);

            PhoneNumber = new EntryRequireViewModel
            {
                TextChangeExecute = OnPhoneNumberChange
            };

            PayWithCard = new CheckBoxViewModel(ChangePayWithCard);
        }

        /// <summary>
        /// The callback argument is ignored; the current PhoneNumber.Text is checked instead, and
        /// the error flag is set whenever it is not a VN phone number.
        /// </summary>
        private void OnPhoneNumberChange(string obj)
        {
            PhoneNumber.IsError = !PhoneNumberUtils.IsVnPhoneNumber(PhoneNumber.Text);
        }

        /// <summary>
        /// Passed to CheckBoxViewModel as its toggle callback, so the view model flips the checked
        /// state itself.
        /// </summary>
        private void ChangePayWithCard()
        {
            PayWithCard.IsChecked = !PayWithCard.IsChecked;
        }

        /// <summary>
        /// Checks the current permission first and requests it only when it is not yet granted. If
        /// it is still refused, a dialog offers to open the app settings; any exception shows a
        /// platform-dependent toast.
        /// </summary>
        private async void OpenContactExecute()
        {
            try
            {
                var status = await Permissions.CheckStatusAsync<Permissions.ContactsRead>();
                if (status == PermissionStatus.Granted)
                {
                    // PickContactAsync is async void and is not awaited; it handles its own
                    // failures.
                    PickContactAsync();
                    return;
                }

                status = await Permissions.RequestAsync<Permissions.ContactsRead>();
                if (status == PermissionStatus.Granted)
                {
                    PickContactAsync();
                    return;
                }

                await UnitDialog.Get()
                    .SetAcceptLabel(Strings.Settings)
                    .SetMessage(Strings.ContactListReadRequest)
                    .SetAcceptAction(popup =>
                    {
                        NativeHelperService.Current.OpenAppSetting("");
                    })
                    .Show();
            }
            catch (Exception)
            {
                Toast.Show(Utils.iOS ? "Lỗi mở danh bạ: bạn hãy kiểm tra đã cấu hình quyền danh bạ hay chưa?" : "Lỗi: Mở danh bạ");
            }
        }

        /// <summary>
        /// A dismissed picker returns null and leaves the name and phone unchanged.
        /// </summary>
        private async void PickContactAsync()
        {
            try
            {
                var contactDetail = await Contacts.PickContactAsync();
                if (contactDetail == null)
                {
                    return;
                }

                // Only the contact's first phone number is used, and it passes through
                // RemoveCharNotNumber before being stored.
                var phoneMumber = contactDetail.Phones?.FirstOrDefault()?.PhoneNumber;
                PhoneNumber.Text = phoneMumber.RemoveCharNotNumber();
                PassengerName = contactDetail.DisplayName;
            }
            catch (Exception)
            {
                Toast.Show("Lỗi: Không lấy được danh bạ");
            }
        }

        /// <summary>
        /// Tests the phone stored in the param's Model, set when the page was opened, not the text
        /// currently typed. With no stored phone the page simply goes back. Otherwise both dialog
        /// buttons go back, and only accept invokes CancelAction.
        /// </summary>
        private async void CancelExecute()
        {
            if (string.IsNullOrWhiteSpace(_param.Model.Phone))
            {
                PageMap.Back();
                return;
            }

            await PairDialog.Get()
                .SetTitle(Strings.CancelBookForOtherInfo)
                .SetMessage(Strings.CancelBookForOtherConfirm)
                .SetCancelAction(popup => PageMap.Back())
                .SetAcceptAction(popup =>
                {
                    _param?.CancelAction?.Invoke();
                    PageMap.Back();
                })
                .Show();
        }

        private async void AcceptExecute()
        {
            // Checked separately so blank input gets its own message before pattern validation
            // runs.
            if (string.IsNullOrWhiteSpace(PhoneNumber.Text))
            {
                Toast.Show(Strings.UserRegisterPhoneEmpty);
                return;
            }

            if (!PhoneNumberUtils.IsValid(PhoneNumber.Text?.Trim(), error => { Toast.Show(Strings.AccountsPatternPhone); }))
            {
                return;
            }

            var label = PayWithCard.IsChecked ? Strings.PayWithCardLabel : Strings.CustomerPay;
            await PairDialog.Get()
                .SetTitle(Strings.BookForOtherConfirm)
                .SetMessage($"{Strings.BookForOtherConfirmSpanText} {PhoneNumber.Text}, {label}")
                .SetAcceptAction(async popup =>
                {
                    // Card payment is checked against the user's book-for-other config, fetched
                    // when the user confirms. If it is disabled, a dialog that cannot be dismissed
                    // by tapping outside unticks the checkbox, and AcceptAction is not called.
                    if (PayWithCard.IsChecked)
                    {

                        var config = await OtherBookingUtils.GetUserBookForOtherConfig(true);
                        if (!config.IsBookForOtherEnable)
                        {
                            await UnitDialog.Get()
                                .SetMessage(Strings.CardDoesNotAllowBookForOther)
                                .SetCloseWhenBackgroundIsClicked(false)
                                .SetAcceptAction(popup1 => { PayWithCard.IsChecked = false; })
                                .Show();
                            return;
                        }
                    }
                    // Builds a new User from the current fields instead of changing _param.Model.
                    // The phone is passed as typed, while validation used the trimmed text.
                    _param?.AcceptAction?.Invoke(new User
                    {
                        Phone = PhoneNumber.Text,
                        Name = PassengerName,
                        IsPayWithCard = PayWithCard.IsChecked
                    });
            })
            .Show();
        }

        /// <summary>
        /// Creates an empty Model when none is given, so later reads of Model.Phone work. The
        /// checkbox state comes from param.IsChecked, not from the model's IsPayWithCard.
        /// </summary>
        public void UpdateParam(BookForOtherParamG7 param)
        {
            _param = param;
            if (_param.Model == null)
            {
                _param.Model = new User();
            }

            PayWithCard.IsChecked = param.IsChecked;
            PassengerName = param.Model.Name;
            PhoneNumber.Text = param.Model.Phone;
        }
    }
}
