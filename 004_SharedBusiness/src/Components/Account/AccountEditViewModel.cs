/*
 * Edits the signed-in user's details. UpdateParam must run first: it takes the date picker, fills
 * AccountProperty from SessionStore.User and the account config, shows the stored avatar and wires
 * the date field to the picker. A picked photo is kept as base64 until DoEditInfo. DoEditInfo
 * validates the form, checks the network, sends the update and copies the answer's customer into
 * the stored user before going back.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Shared.Business.Base;
using Shared.Business.Config;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Dao;
using Shared.Connect.Controller.User;
using Shared.Core.Constant;
using Shared.Core.Dependency;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Core.Widget.datepicker;
using Xamarin.Essentials;

namespace Shared.Business.Components.Account
{
    /// <summary>
    /// The edit of the signed-in user's details: the fields the given account config shows and
    /// requires, checked in order, then sent to the server; the answer's customer is kept.
    /// </summary>
    public class AccountEditViewModel : BaseViewModel
    {
        /// <summary>
        /// Null until UpdateParam; ShowDatePicker then does nothing.
        /// </summary>
        private SfDatePicker _datePicker;
        /// <summary>
        /// Null until a photo is picked, so until then the update resends the stored image.
        /// </summary>
        private string _avatarBase64;

        public AccountEditViewModel()
        {
            Property = new AccountProperty();
            SelectAvatarImageCommand = new DelegateCommand(SelectAvatarImage, 500);
            DoEditInfoCommand = new DelegateCommand(DoEditInfo, 500);
            DismissViewModel = new IconTextViewModel(PageMap.Back)
            {
                IconText = "\uf00d",
                Text = Strings.BtnDismiss
            };
        }

        public AccountProperty Property { get; }

        public DelegateCommand SelectAvatarImageCommand { get; }

        public DelegateCommand DoEditInfoCommand { get; }

        public IconTextViewModel DismissViewModel { get; }

        public void UpdateParam(SfDatePicker datePicker, AccountConfig accountConfig)
        {
            _datePicker = datePicker;
            var user = SessionStore.User;
            Property.OnSetupEdit(accountConfig, user);
            RetrieveImageService.RetrieveImageFromBase64(user.ProfileImageBase64, source => Property.ImageUrl = source, Core.Resources.Images.IcUserMenu);
            // A tap on the date field opens the picker through this command.
            Property.DateOfBirth.CommandExecute = ShowDatePicker;
        }

        private void ShowDatePicker()
        {
            var date = Property.DateOfBirth.Model;
            // With no date yet the picker opens on the same day and month 18 years before today; a
            // chosen date is written back through SetDateOfBirth.
            _datePicker?.Show(date.IsDefault() ? DateTime.Today.AddYears(-18) : date,
                selected => Property.SetDateOfBirth(_datePicker.GetDateTimeSelected(selected)));
        }

        /// <summary>The photo from the library or the camera shows on the avatar and goes with the update.</summary>
        private void SelectAvatarImage()
        {
            // The dialog's cancel button picks from the album and its accept button opens the
            // camera.
            PairDialog.Get()
                .SetTitle(Strings.ManagerSelecterAvatar)
                .SetCancelLabel(Strings.ManagerSelecterAlbum)
                .SetCancelAction(popup => TakeAvatarImage(MediaPicker.PickPhotoAsync()))
                .SetAcceptLabel(Strings.ManagerSelecterCamera)
                .SetAcceptAction(popup => TakeAvatarImage(MediaPicker.CapturePhotoAsync()))
                .ShowAsync();
        }

        private async void TakeAvatarImage(Task<FileResult> photoTask)
        {
            var photo = await photoTask;
            // Null when the user leaves the picker without a photo; the earlier avatar stays.
            if (photo == null)
                return;
            // The whole file is read and encoded; a new pick replaces any earlier one.
            _avatarBase64 = Convert.ToBase64String(File.ReadAllBytes(photo.FullPath));
            RetrieveImageService.RetrieveImageFromBase64(_avatarBase64, source => Property.ImageUrl = source, Core.Resources.Images.IcUserMenu);
        }

        private async void DoEditInfo()
        {
            // A form error or a missing network stops here before any call, each with its own
            // message.
            if (!Property.IsValidateForm())
                return;
            if (!Utils.IsNetConnected())
            {
                Toast.Show(Strings.InvalidNetwork, ToastDuration.Short);
                return;
            }
            var user = SessionStore.User;
            await new UpdateUserInfoController()
                .IsWaiting(true)
                .OnSubscribe(new UpdateUserInfoRequest
                {
                    Name = Property.Name.Text?.Trim(),
                    Email = Property.Email.Text?.Trim(),
                    Address = Property.Address.Text?.Trim(),
                    DateOfBirth = Property.DateOfBirth.Model.IsDefault() ? 0 : Property.DateOfBirth.Model.CurrentSeconds(),
                    ReferCode = Property.PresenterReference.IsEnable ? Property.PresenterReference.Text?.Trim() : null,
                    ProfileImageBase64 = _avatarBase64 ?? user.ProfileImageBase64
                })
                .OnError((code, response) => UnitDialog.Get().SetMessage(response.Message ?? Strings.UserUpdateProfileFail).ShowAsync())
                .OnComplete(response =>
                {
                    // A reply without a customer leaves the stored user as it was, but the toast
                    // and Back still happen.
                    var customer = response.Customer;
                    if (customer != null)
                    {
                        // Copies only the fields this edit sends; the phone stays as stored.
                        user.Name = customer.Name;
                        user.Email = customer.Email;
                        user.Address = customer.Address;
                        user.DateOfBirth = customer.DateOfBirth;
                        user.ReferCode = customer.ReferCode;
                        user.ProfileImageBase64 = customer.ProfileImageBase64;
                        UserDao.Update(user);
                    }
                    // The server's message wins; a blank one gives the default success text.
                    Toast.Show(string.IsNullOrWhiteSpace(response.Message) ? Strings.UserUpdateProfileSucceed : response.Message, ToastDuration.Short);
                    PageMap.Back();
                });
        }
    }
}
