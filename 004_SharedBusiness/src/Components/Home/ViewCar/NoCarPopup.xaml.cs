using System;
using Shared.Business.Components.Home.ViewCar.TcpProcess;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.ViewCar
{
    /// <summary>The trip found no car: the trip's notice, the company's phone to call, and the retry of the trip.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoCarPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public NoCarPopup(ViewCarTcpProcess tcpProcess, string content)
        {
            InitializeComponent();
            TcpProcess = tcpProcess;
            MessageLabel.Text = content;
        }

        /// <summary>The channel of the trip that found no car.</summary>
        public ViewCarTcpProcess TcpProcess { get; }

        private async void OnCloseClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
        }

        private async void OnRetryClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
            TcpProcess?.Controller.NextFragment.ShowViewCarFragmentByRetry(TcpProcess.Controller);
        }

        private async void OnCallClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
            PageMap.NavigationNextPage.ShowCallPopup();
        }
    }
}
