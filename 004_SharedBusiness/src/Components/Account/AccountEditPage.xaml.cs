/*
 * Loads the account edit page's compiled XAML, then gives its DatePicker and the account settings
 * to the view model in its binding context.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Shared.Core.Widget.datepicker;
using Shared.Business.Config;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountEditPage : LfContentPage
    {
        public AccountEditPage(AccountConfig accountConfig)
        {
            InitializeComponent();
            // This must follow InitializeComponent, which assigns the DatePicker field from the
            // XAML.
            ObjectExtender.CastObject<AccountEditViewModel>(this.BindingContext).UpdateParam(DatePicker,accountConfig);
        }
    }
}
