/*
 * Holds the signed-in user's name, phone, email and address for binding; each setter goes through
 * SetProperty, so the shown labels follow when OnAppearView copies new values in.
 */
using Shared.Business.Base;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Account
{
    /// <summary>The signed-in user's details, read again each time the page shows (after an edit, too).</summary>
    public class AccountDetailViewModel : BaseViewModel
    {
        private string _fullName;
        private string _phone;
        private string _email;
        private string _address;

        public AccountDetailViewModel()
        {
            // The edit page stores its changes with UserDao and goes back, so the next
            // OnAppearView reads them.
            EditCommand = new DelegateCommand(() => PageMap.NavigationNextPage.ShowAccountEditPage(), 500);
        }

        public DelegateCommand EditCommand { get; }

        public string FullName
        {
            get => _fullName;
            set => SetProperty(ref _fullName, value);
        }

        public string Phone
        {
            get => _phone;
            set => SetProperty(ref _phone, value);
        }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public string Address
        {
            get => _address;
            set => SetProperty(ref _address, value);
        }

        public override void OnAppearView()
        {
            // The base call schedules OnAfterAppearing on the main thread; dropping it would skip
            // that hook.
            base.OnAppearView();
            var user = SessionStore.User;
            FullName = UiUtils.GetFullName(user);
            Phone = user.Phone;
            Email = user.Email;
            Address = user.Address;
        }
    }
}
