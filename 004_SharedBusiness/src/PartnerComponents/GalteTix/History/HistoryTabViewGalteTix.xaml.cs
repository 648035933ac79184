using Shared.Core.Extender;
using Shared.Core.Widget;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.GalteTix.History
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryTabViewGalteTix : Grid
    {
        /// <summary>The history tab of the GalteTix home; the header shows when the tab bar does not name the tab.</summary>
        public HistoryTabViewGalteTix(bool isVisibleHeader)
        {
            InitializeComponent();
            BindingContext.CastObject<HistoryTabViewGalteTixViewModel>().IsVisibleHeader = isVisibleHeader;
        }
    }
}
