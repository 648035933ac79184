using System;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// The dashboard root of the dashboard themes: the way to the booking page, pushed over it,
    /// and the edition's history tab.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeDashboardTabPage
    {
        public HomeDashboardTabPage()
        {
            InitializeComponent();
            HistoryContent.Content = PageMap.NavigationNextPage.GetDashboardHistoryTabView(true);
        }

        private void OnBookingClicked(object sender, EventArgs e)
        {
            PageMap.NavigationNextPage.ShowHomeBookingPage();
        }
    }
}
