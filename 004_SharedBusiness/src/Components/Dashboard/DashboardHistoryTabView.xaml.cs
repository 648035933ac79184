using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Dashboard
{
    /// <summary>The history tab of the dashboard; the tab's title shows when the caller asks for the header.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardHistoryTabView : Grid
    {
        public DashboardHistoryTabView(bool isVisibleHeader)
        {
            InitializeComponent();
            Header.IsVisible = isVisibleHeader;
        }
    }
}
