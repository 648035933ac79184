/*
 * Lists the parameter's vehicle types. A tap closes the popup and then hands the tapped item to
 * SelectAction. Close dismisses without calling it.
 */
using System;
using Shared.Business.Storage.Bo;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>The route's vehicle types to choose from; the choice goes to the caller.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleTypePopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        private readonly VehicleTypeParam _param;

        public VehicleTypePopup(VehicleTypeParam param)
        {
            InitializeComponent();
            _param = param;
            VehicleList.ItemsSource = param.VehicleTypes;
        }

        private async void OnVehicleTapped(object sender, ItemTappedEventArgs e)
        {
            // The dismissal is awaited first, so the action runs once the popup is gone; each row
            // must be a VehicleType for the cast.
            await LfPopupPage.DismissAsync();
            _param.SelectAction?.Invoke((VehicleType)e.Item);
        }

        private async void OnCloseClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
        }
    }
}
