/*
 * Holds the member-card form's editable fields as bindable properties, and each setter goes
 * through SetProperty so bound views see changes. Name, phone and email are plain strings. Date of
 * birth and gender are wrapped in EntryRequireViewModel, so each carries both a typed model value
 * and display text.
 */
using Shared.Connect.Controller.Account.Model;
using Shared.Core.MVVM;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    public class CreateMemberCardModel : BindableBase
    {
        private string _memberName;
        private string _phoneNumber;
        private string _email;
        /// <summary>
        /// Both wrappers are null until assigned. The view model's constructor assigns them before
        /// anything else reads them.
        /// </summary>
        private EntryRequireViewModel<System.DateTime> _dateOfBirth;
        private EntryRequireViewModel<GenderEnum> _gender;

        public string MemberName
        {
            get { return _memberName; }
            set { this.SetProperty(ref _memberName, value); }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { this.SetProperty(ref _phoneNumber, value); }
        }

        public string Email
        {
            get { return _email; }
            set { this.SetProperty(ref _email, value); }
        }

        public EntryRequireViewModel<System.DateTime> DateOfBirth
        {
            get { return _dateOfBirth; }
            set { this.SetProperty(ref _dateOfBirth, value); }
        }

        public EntryRequireViewModel<GenderEnum> Gender
        {
            get { return _gender; }
            set { this.SetProperty(ref _gender, value); }
        }
    }
}
