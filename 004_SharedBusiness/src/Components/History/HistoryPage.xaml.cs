using Shared.Business.Resources;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.History
{
    /// <summary>The trip history of the menu, under the caller's title.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPage : LfContentPage
    {
        public HistoryPage(string title = null, HistoryPageParam param = null)
        {
            InitializeComponent();
            Title = title ?? Strings.HistoryTitle;
            Param = param ?? new HistoryPageParam();
        }

        public HistoryPageParam Param { get; }
    }
}
