/*
 * Fills the phone and name fields from the param's person and locks them when it is not editable.
 * Accept hands a new User to the param's AcceptAction once a phone is given, and cancel runs
 * CancelAction and goes back.
 */
using System;
using Shared.Business.Resources;
using Shared.Business.Storage.Bo;
using Shared.Core.Dialog;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Confirm.BookOtherUser
{
    /// <summary>
    /// The person a trip is booked for: a phone (required) and a name. Accept hands them to the
    /// caller; cancel drops them.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookForOtherPage : LfContentPage
    {
        private readonly BookForOtherParam _param;

        public BookForOtherPage(BookForOtherParam param)
        {
            InitializeComponent();
            // A null param becomes an empty one, so the handlers never check it; IsEditable then
            // stays true.
            _param = param ?? new BookForOtherParam();
            PhoneEntry.Text = _param.Model?.Phone;
            NameEntry.Text = _param.Model?.Name;
            PhoneEntry.IsEnabled = _param.IsEditable;
            NameEntry.IsEnabled = _param.IsEditable;
        }

        private void Accept_OnClicked(object sender, EventArgs e)
        {
            // Whitespace alone counts as no phone, and the page stays open with a notice.
            if (string.IsNullOrWhiteSpace(PhoneEntry.Text))
            {
                Toast.Show(Strings.UserRegisterPhoneEmpty);
                return;
            }

            // Only the phone is trimmed. The page does not go back here; the caller's AcceptAction
            // does, as the other-user popup's does.
            _param.AcceptAction?.Invoke(new User
            {
                Phone = PhoneEntry.Text.Trim(),
                Name = NameEntry.Text
            });
        }

        private void Cancel_OnClicked(object sender, EventArgs e)
        {
            _param.CancelAction?.Invoke();
            PageMap.Back();
        }
    }
}
