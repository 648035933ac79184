/*
 * Fills a fare-detail modal from a vehicle card and the active booking: the distance, the fare,
 * the fare before the promotion and the promotion row. Close dismisses it.
 */
using System;
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Core.Extender;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>
    /// The fare of a vehicle type in detail: the distance, the fare and the fare before the
    /// promotion, and the promotion. At the app's fixed price (isFixedByApp) that price stands
    /// alone.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentPriceModal : LfContentPage
    {
        public PaymentPriceModal(VehicleTypeModel vehicleTypeModel, ActiveBookedStore activeBooked, bool isFixedByApp)
        {
            InitializeComponent();
            VehicleNameLabel.Text = vehicleTypeModel?.VehicleName;
            // DistanceAb is in metres: 12500 becomes 12.5 before FormatDistanceV2, then km is
            // appended. Zero or less shows 0km.
            DistanceLabel.Text = activeBooked.DistanceAb > 0
                ? ((float)activeBooked.DistanceAb / 1000).FormatDistanceV2() + "km"
                : "0km";
            // A missing or blank fare shows zero money rather than a blank.
            PriceLabel.Text = string.IsNullOrWhiteSpace(vehicleTypeModel?.PriceEstimate?.Text)
                ? Utils.FormatMoney(0)
                : vehicleTypeModel.PriceEstimate.Text;
            OriginPriceLabel.Text = vehicleTypeModel?.OriginPrice;
            // The earlier fare is hidden at the app's fixed price and when there is none.
            OriginPriceLabel.IsVisible = !isFixedByApp && !string.IsNullOrWhiteSpace(vehicleTypeModel?.OriginPrice);
            var promotion = activeBooked.PromotionStore;
            // The row's visibility follows IsValidPromotion, while the text needs only a stored
            // promotion, so a stored but invalid promotion is formatted yet hidden.
            PromotionRow.IsVisible = activeBooked.IsValidPromotion();
            PromotionLabel.Text = promotion == null
                ? string.Empty
                : UiUtils.FormatMoneyByType(promotion.MoneySale, promotion.PromoteFormat, promotion.PercentSale);
        }

        private async void Close_OnClicked(object sender, EventArgs e)
        {
            await NavigationModal.DismissAsync();
        }
    }
}
