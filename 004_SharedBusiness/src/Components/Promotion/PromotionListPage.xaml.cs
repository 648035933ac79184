/*
 * Builds the promotions menu page from its XAML; the constructor does nothing else.
 */
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Promotion
{
    /// <summary>The promotions page of the menu.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionListPage : LfContentPage
    {
        public PromotionListPage()
        {
            InitializeComponent();
        }
    }
}
