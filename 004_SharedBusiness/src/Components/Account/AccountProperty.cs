/*
 * Holds the entry fields of the sign-up and edit forms. OnSetupSignUp and OnSetupEdit both run
 * SetupFields first, which takes each field's visibility, required state and placeholder from the
 * AccountConfig. The edit setup then fills the fields from the user. IsValidateForm clears every
 * error mark, then checks phone, name, email, address and date of birth in turn and stops at the
 * first failure, which Fail marks and toasts.
 */
using System;
using System.Collections.Generic;
using Shared.Business.Components.General;
using Shared.Business.Config;
using Shared.Business.Form;
using Shared.Business.Resources;
using Shared.Business.Storage.Bo;
using Shared.Connect.Controller.Account.Model;
using Shared.Core.Constant;
using Shared.Core.Dialog;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Xamarin.Forms;

namespace Shared.Business.Components.Account
{
    /// <summary>
    /// The fields of the account forms (sign-up and edit): which show and which are required
    /// follow the account config; IsValidateForm checks them in order and marks the first wrong
    /// one.
    /// </summary>
    public class AccountProperty : BindableBase
    {
        /// <summary>
        /// Key of the terms links in ConfigParam.
        /// </summary>
        private const string UrlConfigKey = "URL_CONFIG";
        private ImageSource _imageUrl;

        /// <summary>The message for each way a phone number can be wrong.</summary>
        public static Dictionary<PhoneNumberError, string> PhoneNumberErrorAlerts => new Dictionary<PhoneNumberError, string>
        {
            { PhoneNumberError.NoError, string.Empty },
            { PhoneNumberError.Empty, Strings.UserRegisterPhoneEmpty },
            { PhoneNumberError.WrongFormat, Strings.AccountsPatternPhone }
        };

        /// <summary>The links of the terms of use and the privacy policy, when the server sends them.</summary>
        public static UrlConfig UrlConfig => ConfigParam.GetMapJsonObj(UrlConfigKey, new UrlConfig());

        public AccountProperty()
        {
            // The box flips its own IsChecked on each tap; the lambda reads TermsConditions when
            // it runs, after the constructor has set it.
            TermsConditions = new CheckBoxViewModel(() => TermsConditions.IsChecked = !TermsConditions.IsChecked);
            // UrlConfig is read at each tap, so links that arrive later are used.
            PolicyCommand = new DelegateCommand(() => OpenLink(Strings.AccountsTermOfUsedLink, UrlConfig.TermAndPolicyUrl), 500);
        }

        /// <summary>
        /// Always required and always checked first, whatever the config says.
        /// </summary>
        public EntryRequireViewModel PhoneNumber { get; } = new EntryRequireViewModel { Placeholder = Strings.AccountsUserHintPhone };

        public EntryRequireViewModel Name { get; } = new EntryRequireViewModel();

        public EntryRequireViewModel Email { get; } = new EntryRequireViewModel();

        public EntryRequireViewModel Address { get; } = new EntryRequireViewModel();

        /// <summary>
        /// Shown by config but never checked by IsValidateForm.
        /// </summary>
        public EntryRequireViewModel PresenterReference { get; } = new EntryRequireViewModel();

        /// <summary>Model is the date, Text the date as shown; the default date means none picked.</summary>
        public EntryRequireViewModel<DateTime> DateOfBirth { get; } = new EntryRequireViewModel<DateTime>();

        public ComboBoxViewModel<NameType> NameTypeComboBox { get; } = new ComboBoxViewModel<NameType>();

        public CheckBoxViewModel TermsConditions { get; }

        public DelegateCommand PolicyCommand { get; }

        /// <summary>The avatar.</summary>
        public ImageSource ImageUrl
        {
            get => _imageUrl;
            set => SetProperty(ref _imageUrl, value);
        }

        public AccountProperty OnSetupSignUp(AccountConfig config)
        {
            SetupFields(config);
            // The list is filled even when the combo is hidden, so a selection always exists.
            NameTypeComboBox.IsVisible = config.IsGender;
            NameTypeComboBox.DataSource.Add(new ComboBoxItemViewModel<NameType> { Name = Strings.Mr, Model = NameType.Mr });
            if (config.IsMrs)
                NameTypeComboBox.DataSource.Add(new ComboBoxItemViewModel<NameType> { Name = Strings.Mrs, Model = NameType.Mrs });
            // Mr is always first, so it is the default choice.
            NameTypeComboBox.SelectedItem = NameTypeComboBox.DataSource[0];
            // Replaces the placeholder SetupFields gave with the sign-up hint.
            PresenterReference.Placeholder = Strings.IntroduceCodeHint;
            return this;
        }

        /// <summary>The user's details in the fields; a referral code once given cannot be changed.</summary>
        public AccountProperty OnSetupEdit(AccountConfig config, User user)
        {
            SetupFields(config);
            // The gender is not edited here, so the combo stays hidden and empty.
            NameTypeComboBox.IsVisible = false;
            PhoneNumber.Text = user.Phone;
            Name.Text = user.Name;
            Email.Text = user.Email;
            Address.Text = user.Address;
            PresenterReference.Text = user.ReferCode;
            PresenterReference.IsEnable = string.IsNullOrWhiteSpace(user.ReferCode);
            // A date of 0 or less means none and leaves the field unset.
            if (user.DateOfBirth > 0)
                SetDateOfBirth(user.DateOfBirth.Second2DateTime());
            return this;
        }

        public void SetDateOfBirth(DateTime date)
        {
            DateOfBirth.Model = date;
            // For example, 5 March 1990 shows as 05/03/1990; the slash is the current culture's
            // date separator.
            DateOfBirth.Text = date.ToString("dd/MM/yyyy");
            // Picking a date clears an earlier required-date error.
            DateOfBirth.IsError = false;
        }

        /// <summary>Checks the shown fields in order: phone, name, email, address, date of birth; the first wrong one gets a toast.</summary>
        public bool IsValidateForm()
        {
            // Marks from an earlier check go first, so only this check's failure shows.
            ClearErrors();
            // The phone is trimmed and checked whatever the config; its error picks the message
            // from PhoneNumberErrorAlerts.
            var phoneError = PhoneNumberUtils.IsValid(PhoneNumber.Text?.Trim());
            if (phoneError != PhoneNumberError.NoError)
                return Fail(PhoneNumber, PhoneNumberErrorAlerts[phoneError]);
            if (Name.IsVisible && Name.IsRequiredInput && string.IsNullOrWhiteSpace(Name.Text))
                return Fail(Name, Strings.UserRegisterNameEmpty);
            if (Email.IsVisible && Email.IsRequiredInput && string.IsNullOrWhiteSpace(Email.Text))
                return Fail(Email, Strings.UserRegisterEmailEmpty);
            // Any typed email must have a valid form, required or not; a blank optional email
            // passes.
            if (Email.IsVisible && !string.IsNullOrWhiteSpace(Email.Text) && !Email.Text.Trim().IsEmail())
                return Fail(Email, Strings.AccountsPatternEmail);
            if (Address.IsVisible && Address.IsRequiredInput && string.IsNullOrWhiteSpace(Address.Text))
                return Fail(Address, Strings.UserRegisterAddressEmpty);
            // The date is judged by Model, not by the shown Text.
            if (DateOfBirth.IsVisible && DateOfBirth.IsRequiredInput && DateOfBirth.Model.IsDefault())
                return Fail(DateOfBirth, Strings.DateOfBirthRequired);
            return true;
        }

        /// <summary>Opens a link of the terms in the app; a link the server did not send opens nothing.</summary>
        public static void OpenLink(string title, string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return;
            // Title and Header both get the given title.
            PageMap.Next(new WebViewPage(new WebViewPageParams
            {
                Title = title,
                Header = title,
                WebUrl = url
            }));
        }

        private void SetupFields(AccountConfig config)
        {
            PhoneNumber.IsRequiredInput = true;
            Setup(Name, config.IsName, config.IsRequiredName, Strings.UserNameDefault, Strings.UserNameDefaultRequired);
            Setup(Email, config.IsEmail, config.IsRequiredEmail, Strings.UserEmailDefault, Strings.UserEmailDefaultRequired);
            Setup(Address, config.IsAddress, config.IsRequiredAddress, Strings.UserAddressDefault, Strings.UserAddressDefaultRequired);
            Setup(DateOfBirth, config.IsDob, config.IsRequiredDob, Strings.UserDateOfBirthDefault, Strings.UserDateOfBirthRequired);
            PresenterReference.IsVisible = config.IsReference;
            PresenterReference.Placeholder = Strings.UserRefcodeDefault;
        }

        private static void Setup<T>(EntryRequireViewModel<T> field, bool isVisible, bool isRequired, string placeholder, string requiredPlaceholder)
        {
            field.IsVisible = isVisible;
            // A hidden field is never required. For example, IsEmail false with IsRequiredEmail
            // true gives a hidden, optional email.
            field.IsRequiredInput = isVisible && isRequired;
            // Required fields show the required placeholder; this must follow the line above,
            // which sets IsRequiredInput.
            field.Placeholder = field.IsRequiredInput ? requiredPlaceholder : placeholder;
        }

        private void ClearErrors()
        {
            PhoneNumber.IsError = false;
            Name.IsError = false;
            Email.IsError = false;
            Address.IsError = false;
            DateOfBirth.IsError = false;
        }

        /// <summary>
        /// Marks the field, shows the toast and returns false, so IsValidateForm can return it as
        /// its result.
        /// </summary>
        private static bool Fail<T>(EntryRequireViewModel<T> field, string message)
        {
            field.IsError = true;
            Toast.Show(message, ToastDuration.Short);
            return false;
        }
    }
}
