using System;
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Register
{
    /// <summary>The sign-up form: the fields the account config shows, the terms, and the register button.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPage : LfContentPage
    {
        public RegisterPage(RegisterParam registerParam = null)
        {
            InitializeComponent();
            var vm = BindingContext.CastObject<RegisterPageViewModel>();
            vm.UpdateParam(registerParam);
            // The date of birth is picked in the page's picker, opened at the date already chosen.
            vm.Property.DateOfBirth.CommandExecute = () =>
            {
                var date = vm.Property.DateOfBirth.Model;
                DatePicker.Show(date.IsDefault() ? DateTime.Today.AddYears(-18) : date,
                    selected => vm.Property.SetDateOfBirth(DatePicker.GetDateTimeSelected(selected)));
            };
        }

        public override void OnCreateView()
        {
            base.OnCreateView();
            // An empty phone field gets focus first; a known number moves the cursor to the name.
            if (string.IsNullOrEmpty(BindingContext.CastObject<RegisterPageViewModel>().Property.PhoneNumber.Text))
                PhoneNumber.Focus();
            else
                Name.Focus();
        }
    }
}
