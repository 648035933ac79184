using System.Linq;
using BookingServer;
using Shared.Business;
using Shared.Business.PartnerComponents.GalteTix;
using Shared.Business.PartnerComponents.GalteTix.Wallet;
using Shared.Business.Storage;
using Shared.Connect.Controller.Wallet;
using Xamarin.Forms;
using Xunit;

namespace PrideZo.Tests
{
    public class GalteTixWalletTests
    {
        [Fact]
        public void TheWalletTabShowsTheBalancesAndTheLinkedBankCardsMasked()
        {
            var phone = Phone.SignedIn();
            var data = ThisMachine.BookingServer.Data;
            lock (data.CardLock)
                data.Cards.Add(new CardRecord
                {
                    CardId = data.Cards.Max(card => card.CardId) + 1,
                    Serial = "PZ2412" + SessionStore.User.Phone,
                    CustomerId = SessionStore.User.Id,
                    Mobile = SessionStore.User.Phone,
                    CurrentMoney = 215000,
                    BankCards = { new PaymentCardModel { CardCode = "9704366800123456", BankImageUrl = "card-vietcombank.png" } }
                });

            // The GalteTix home, which is not in this program, shows the tab and tells it it appeared.
            phone.OnMainThread(() =>
            {
                var tab = new WalletTabView();
                PageMap.Next(new ContentPage { Content = tab });
                ((ITabAppear)tab.BindingContext).OnTabAppearView();
            });
            Assert.Contains("Row \"XXXXXXXXXXXX3456\"", phone.WaitFor("XXXXXXXXXXXX3456"));
            Assert.Contains($"Label \"{215000:N0}\"", phone.Screen);
        }
    }
}
