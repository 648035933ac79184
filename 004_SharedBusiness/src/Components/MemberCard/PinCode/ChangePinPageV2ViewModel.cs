/*
 * Runs a two-step PIN change screen. The user enters a PIN, then enters it again, and when the two
 * match a change request is sent with the session user's credentials and the card serial. The PIN
 * from the first step is held in _newPin, and whether it is empty decides what the accept button
 * and back navigation do. The serial comes only from UpdateParam, so it stays an empty string
 * until that method has been called. A success dialog closes the popup and navigates back.
 */
using System;
using Shared.Business.Base;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Card;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.MVVM;
using Shared.Core.Widget;
using Xamarin.Forms;
using bResource = Shared.Business.Resources;
using cResource = Shared.Core.Resources;

namespace Shared.Business.Components.MemberCard.PinCode
{
    public class ChangePinPageV2ViewModel : BaseViewModel
    {
        /// <summary>
        /// Exact PIN length required by both the button-enable check and IsValid, so changing it
        /// moves both rules together.
        /// </summary>
        public int TextLength { get; set; } = 8;

        private IconViewModel _eyeIcon;
        public IconViewModel EyeIcon
        {
            get
            {
                return _eyeIcon;
            }

            set
            {
                SetProperty(ref _eyeIcon, value);
            }
        }

        private string _entryText;
        public string EntryText
        {
            get
            {
                return _entryText;
            }

            set
            {
                SetProperty(ref _entryText, value);
            }
        }

        private string _description;
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                SetProperty(ref _description, value);
            }
        }

        private TextButtonViewModel _acceptButton;
        public TextButtonViewModel AcceptButton
        {
            get
            {
                return _acceptButton;
            }

            set
            {
                SetProperty(ref _acceptButton, value);
            }
        }

        private LabelViewModel _alertVm;
        public LabelViewModel AlertVm
        {
            get
            {
                return _alertVm;
            }

            set
            {
                SetProperty(ref _alertVm, value);
            }
        }

        private LabelViewModel _resetPinVm;
        public LabelViewModel ResetPinVm
        {
            get
            {
                return _resetPinVm;
            }

            set
            {
                SetProperty(ref _resetPinVm, value);
            }
        }

        public DelegateCommand BackCommand { get; }
        public DelegateCommand OnTextChangeCommand { get; set; }
        /// <summary>
        /// Empty while on the first step and non-empty on the confirm step; CommandExecute and
        /// BackExecute both branch on this.
        /// </summary>
        private string _newPin = string.Empty;
        private string _newPinConfirm = string.Empty;
        private string _serial = string.Empty;

        /// <summary>
        /// True means the entry is masked; the eye icon's glyph and colour are always derived from
        /// this value after each toggle.
        /// </summary>
        private bool _isPassword;
        public bool IsPassword
        {
            get
            {
                return _isPassword;
            }

            set
            {
                SetProperty(ref _isPassword, value);
            }
        }

        public ChangePinPageV2ViewModel()
        {
            Description = bResource.Strings.ChangePinDescription2;

            AcceptButton = new TextButtonViewModel
            {
                Name = bResource.Strings.BtnNext,
                CommandExecute = CommandExecute
            };

            // Must run after AcceptButton is assigned because it writes to that object; the button
            // starts disabled since the entry is empty.
            SetEnableAcceptButton(false);

            BackCommand = new DelegateCommand(BackExecute, 500);
            AlertVm = new LabelViewModel(setDelayClick: 500)
            {
                IsVisible = false
            };
            ResetPinVm = new LabelViewModel(setDelayClick: 500)
            {
                IsVisible = false,
                CommandExecute = ResetPinExecute
            };

            Title = bResource.Strings.SetupNewPin2;
            // Button enabling depends on this command being executed on each text change, since
            // nothing else re-evaluates the length.
            OnTextChangeCommand = new DelegateCommand(EntryOnTextChanged, 0);
            EyeIcon = new IconViewModel()
            {
                Source = "\uF070",
            };
            EyeIcon.IconColor = Color.Gray;

            // Flips the mask first, then derives glyph and colour from the new value: masked uses
            // the first glyph in gray, unmasked the second glyph in the primary colour.
            EyeIcon.Command = new DelegateCommand(() =>
            {
                IsPassword = !IsPassword;
                EyeIcon.Source = IsPassword ? "\uF070" : "\uF06E";
                EyeIcon.IconColor = IsPassword ? Color.Gray : Shared.Core.Resources.Colors.Primary;
            }, 500);

            // Sets the masked state directly so it matches the glyph and gray colour assigned
            // above without running the toggle.
            IsPassword = true;
        }

        /// <summary>
        /// Keeps the enabled state and the background colour in step, so a disabled button always
        /// looks gray.
        /// </summary>
        private void SetEnableAcceptButton(bool b)
        {
            AcceptButton.EnableCommand = b;
            AcceptButton.BgColor = b ? Shared.Core.Resources.Colors.Primary : Shared.Business.Resources.Colors.ColorGrayLight;
        }

        /// <summary>
        /// Returns to the first step by clearing the entry and both stored PINs and hiding the
        /// mismatch alert and the reset link.
        /// </summary>
        private void ResetPinExecute()
        {
            Title = bResource.Strings.SetupNewPin2;
            EntryText = string.Empty;
            AlertVm.IsVisible = false;
            ResetPinVm.IsVisible = false;
            _newPin = string.Empty;
            _newPinConfirm = string.Empty;
        }

        public void UpdateParam(string serial)
        {
            _serial = serial;
        }

        /// <summary>
        /// On the first step this leaves the page; on the confirm step it only goes back to the
        /// first step and keeps the page open.
        /// </summary>
        private void BackExecute()
        {
            if (string.IsNullOrWhiteSpace(_newPin))
            {
                PageMap.Back();
            }
            else
            {
                ResetPinExecute();
            }
        }

        /// <summary>
        /// For example, entering 12345678 stores it, changes the title and clears the entry;
        /// entering 12345679 next shows AlertVm and keeps _newPin, so the user can retry the
        /// confirmation or reset.
        /// </summary>
        private async void CommandExecute()
        {
            if (IsValid(EntryText))
            {
                if (string.IsNullOrWhiteSpace(_newPin))
                {
                    _newPin = EntryText;
                    ResetPinVm.IsVisible = true;
                    Title = bResource.Strings.ReEnterNewPin;
                    EntryText = string.Empty;
                }
                else
                {
                    _newPinConfirm = EntryText;
                    // An exact string comparison, so both entries must match character for
                    // character.
                    if (_newPinConfirm.Equals(_newPin))
                    {
                        // The user name and password come from the current session, and the serial
                        // is whatever UpdateParam last stored.
                        ChangeCardPinRequest requestChangePin = new ChangeCardPinRequest
                        {
                            UserName = SessionStore.User.Phone,
                            Password = SessionStore.User.Password,
                            Serial = _serial,
                            NewPin = _newPinConfirm
                        };

                        await new Shared.Connect.Controller.Card.ChangeCardPinController()
                            .OnSubscribe(requestChangePin)
                            .IsWaiting(true)
                            .OnError((code, response) =>
                            {
                                Shared.Core.Dialog.Toast.Show(
                                    string.IsNullOrEmpty(response.Message)
                                        ? bResource.Strings.ChangePinFailed
                                        : response.Message, ToastDuration.Short);
                            })
                            .OnComplete(async res =>
                            {
                                // A completed call with a non-Ok status only shows a toast, so the
                                // screen stays on the confirm step with both PINs kept.
                                if (res.Status != CardPaymentStatus.Ok)
                                {
                                    Shared.Core.Dialog.Toast.Show(
                                        string.IsNullOrEmpty(res.Message) ? bResource.Strings.ChangePinFailed : res.Message,
                                        ToastDuration.Short);
                                    return;
                                }

                                // Tapping the background cannot close this dialog, so leaving goes
                                // through the accept action, which dismisses the popup before
                                // navigating back.
                                await Shared.Core.Dialog.UnitDialog.Get()
                                    .SetTitle(bResource.Strings.ChangePinSucceed)
                                    .SetMessage(bResource.Strings.ChangePinSucceedDialog)
                                    .SetCloseWhenBackgroundIsClicked(false)
                                    .SetAcceptAction(async popup =>
                                    {
                                        await Shared.Core.Widget.LfPopupPage.DismissAsync();
                                        PageMap.Back();
                                    })
                                    .SetAcceptLabel(bResource.Strings.BtnClose)
                                    .Show();
                            });
                    }
                    else
                    {
                        AlertVm.IsVisible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the length, not which characters were typed; a wrong length shows a toast
        /// and blocks both steps.
        /// </summary>
        private bool IsValid(string rs)
        {

            if (rs.Length != TextLength)
            {
                Shared.Core.Dialog.Toast.Show(bResource.Strings.PleaseEnter8Numbers, ToastDuration.Short);
                return false;
            }

            return true;
        }

        private void EntryOnTextChanged()
        {
            SetEnableAcceptButton(EntryText.Length == TextLength);
        }

        /// <summary>
        /// Performs the same mask toggle as the eye icon's command, keeping the glyph and colour in
        /// step with IsPassword.
        /// </summary>
        private void TogglePasswordVisibility()
        {
            IsPassword = !IsPassword;
            EyeIcon.Source = IsPassword ? "\uF070" : "\uF06E";
            EyeIcon.IconColor = IsPassword ? Color.Gray : Shared.Core.Resources.Colors.Primary;
        }
    }
}
