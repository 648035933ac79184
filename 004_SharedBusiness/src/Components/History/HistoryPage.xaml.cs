using Shared.Business.Components.Dashboard;
using Shared.Business.Resources;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.History
{
    /// <summary>
    /// The trip history of the menu, under the caller's title: the dashboard's history list, each
    /// trip booked again through the param.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPage : LfContentPage
    {
        public HistoryPage(string title = null, HistoryPageParam param = null)
        {
            InitializeComponent();
            Title = title ?? Strings.HistoryTitle;
            Param = param ?? new HistoryPageParam();
            Content = new DashboardHistoryTabView(false, Param);
        }

        public HistoryPageParam Param { get; }
    }
}
