/*
 * Builds the popup's rows once, in the constructor, from the parameter. Each price item is matched
 * to its vehicle type by VehicleId equal to CarType. The fare is shown as a range only when
 * MaxPrice is above Price. Close dismisses the popup through LfPopupPage.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// The wallet cannot pay the trip: the fare of each vehicle type the server named, by the
    /// type's name.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleNotEnoughWalletPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public VehicleNotEnoughWalletPopup(VehicleNotEnoughWalletParam param)
        {
            InitializeComponent();
            // Null Prices gives an empty list. A missing VehicleTypes or no matching type falls
            // back to the CarType number as the name. With Price 50000 and MaxPrice 60000 both
            // formatted amounts are joined by a dash; with MaxPrice 50000 or lower only Price is
            // shown.
            PriceList.ItemsSource = (param.Prices ?? Enumerable.Empty<Shared.Connect.Controller.OrderTrip.CheckBeforeBookOrderItem>())
                .Select(item => new VehiclePriceItem
                {
                    Name = param.VehicleTypes?.FirstOrDefault(type => type.VehicleId == item.CarType)?.Name ?? item.CarType.ToString(),
                    Price = item.MaxPrice > item.Price
                        ? $"{Utils.FormatMoneyByThousand(item.Price)} - {Utils.FormatMoneyByThousand(item.MaxPrice)}"
                        : Utils.FormatMoneyByThousand(item.Price)
                })
                .ToList();
        }

        public static Task Show(VehicleNotEnoughWalletParam param)
        {
            return LfPopupPage.Show(new VehicleNotEnoughWalletPopup(param));
        }

        private async void OnCloseClicked(object sender, EventArgs e)
        {
            await LfPopupPage.DismissAsync();
        }

        /// <summary>One row: the vehicle type and its fare.</summary>
        public class VehiclePriceItem
        {
            public string Name { get; set; }
            public string Price { get; set; }
        }
    }
}
