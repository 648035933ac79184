/*
 * Shows the trucks page. The constructor only loads the compiled XAML, which holds all of its
 * content.
 */
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Fixed
{
    /// <summary>The trucks, from the menu.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FixedTruckPage : LfContentPage
    {
        public FixedTruckPage()
        {
            InitializeComponent();
        }
    }
}
