/*
 * Shows the contract cars page. The constructor only loads the compiled XAML, which holds all the
 * page's content.
 */
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Fixed
{
    /// <summary>The contract cars, from the menu.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FixedContractPage : LfContentPage
    {
        public FixedContractPage()
        {
            InitializeComponent();
        }
    }
}
