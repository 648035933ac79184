/*
 * Builds a Grid whose content and layout come from its compiled XAML markup, loaded in the
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Form {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressDivider : Grid {
        public AddressDivider() {
            InitializeComponent();
        }
    }
}
