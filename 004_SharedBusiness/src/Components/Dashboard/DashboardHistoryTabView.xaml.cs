using Shared.Business.Components.History;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Dashboard
{
    /// <summary>
    /// The history tab of the dashboard, and the list of the history page: the customer's finished
    /// trips; the tab's title shows when the caller asks for the header.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardHistoryTabView : Grid
    {
        public DashboardHistoryTabView(bool isVisibleHeader, HistoryPageParam param = null)
        {
            InitializeComponent();
            Header.IsVisible = isVisibleHeader;
            var viewModel = new HistoryViewModel(param);
            BindingContext = viewModel;
            viewModel.OnCreateView();
        }
    }
}
