/*
 * A sign-up page passes its RegisterParam to its SignUpViewModel and, on view creation, focuses
 * the phone number field if it is empty, else the name field.
 */
using Shared.Business.Resources;
using Shared.Core.Converter;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Shared.Core.Widget;
using Xamarin.Forms;

namespace Shared.Business.Components.Register
{
    public partial class SignUp : LfContentPage
    {
        public SignUp(RegisterParam registerParam)
        {
            InitializeComponent();

            // This runs after InitializeComponent because the view model is read from
            // BindingContext.
            var vm = BindingContext.CastObject<SignUpViewModel>();
            vm.UpdateParam(registerParam);
        }

        public override void OnCreateView()
        {
            base.OnCreateView();

            var vm = BindingContext.CastObject<SignUpViewModel>();
            // A prefilled phone number skips that field so input starts at the name.
            if (string.IsNullOrEmpty(vm.Property.PhoneNumber.Text))
            {
                PhoneNumber.Focus();
            }
            else
            {
                Name.Focus();
            }
        }
    }
}
