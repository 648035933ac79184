/*
 * Seeds the booking server's data for a signed-in customer, then shows each GalteTix tab on its
 * own page and reads what it renders. The wallet test adds a member card with a balance and one
 * linked bank card. The notifications test adds a card holding one top-up transaction, then walks
 * the tab's news, promotions and card pages by tapping their titles. The history test adds a
 * finished trip with a driver from the server's fleet. Tabs that need it get OnTabAppearView
 * called directly on their binding context, as their home would. Each check looks for the seeded
 * values in the device's row and label lines.
 */
using System.Linq;
using BookingServer;
using Shared.Business;
using Shared.Business.PartnerComponents.GalteTix;
using Shared.Business.PartnerComponents.GalteTix.History;
using Shared.Business.PartnerComponents.GalteTix.Notify;
using Shared.Business.PartnerComponents.GalteTix.Wallet;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Wallet;
using Shared.Connect.Tcp.Writer;
using Xamarin.Forms;
using Xunit;

namespace PrideZo.Tests
{
    public class GalteTixTabsTests
    {
        [Fact]
        public void TheWalletTabShowsTheBalancesAndTheLinkedBankCardsMasked()
        {
            var phone = Phone.SignedIn();
            var data = ThisMachine.BookingServer.Data;
            // Cards is changed only while holding CardLock. The new id is one above the highest
            // existing one; Max on an empty list throws, so the server's data must already hold a
            // card.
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
                // The tab is built on its own and wrapped in a plain page.
                var tab = new WalletTabView();
                PageMap.Next(new ContentPage { Content = tab });
                ((ITabAppear)tab.BindingContext).OnTabAppearView();
            });
            // The 16-digit card code appears with its first twelve digits replaced by X:
            // 9704366800123456 becomes XXXXXXXXXXXX3456.
            Assert.Contains("Row \"XXXXXXXXXXXX3456\"", phone.WaitFor("XXXXXXXXXXXX3456"));
            // N0 formats with the running culture's group separator, so the expected label follows
            // whatever culture the test runs under.
            Assert.Contains($"Label \"{215000:N0}\"", phone.Screen);
        }

        [Fact]
        public void TheNotificationsTabListsTheNewsThePromotionsAndTheCardsTransactions()
        {
            var phone = Phone.SignedIn();
            var data = ThisMachine.BookingServer.Data;
            // This card is built without a CardId.
            var card = new CardRecord { Serial = "PZ2412" + SessionStore.User.Phone, CustomerId = SessionStore.User.Id, Mobile = SessionStore.User.Phone };
            // Records a top-up of 300000 with that description, which the card transactions page
            // must list.
            card.Add(TransactionTypeApp.Plus, 300000, "Nạp tiền vào thẻ tại quầy");
            lock (data.CardLock)
                data.Cards.Add(card);

            phone.OnMainThread(() => PageMap.Next(new ContentPage { Content = new NotifyTabViewGalteTix(true) }));
            // The tab opens on the news, listing the server's first item as a row.
            Assert.Contains($"Row \"{data.News[0].Title}\"", phone.WaitFor(data.News[0].Title));
            phone.Tap(Strings.PromoteTab);
            // First throws if the server data has no promotion coded CHAOBAN.
            phone.WaitFor(data.Promotions.First(promotion => promotion.Code == "CHAOBAN").NameVi);
            phone.Tap(Strings.BookWalletTitle);
            Assert.Contains("Row \"Nạp tiền vào thẻ tại quầy", phone.WaitFor("Nạp tiền vào thẻ tại quầy"));
        }

        [Fact]
        public void TheHistoryTabListsTheCustomersFinishedTrips()
        {
            var phone = Phone.SignedIn();
            var data = ThisMachine.BookingServer.Data;
            var booking = new ClientBookingProperty { CustomerId = SessionStore.User.Id, SrcAddress = "Nhà hát Lớn Hà Nội", DstAddress = "Sân bay Nội Bài" };
            // The trip gets a driver and the Done state after AddTrip.
            var trip = data.AddTrip(booking, 1, 215000);
            trip.Driver = data.Fleet.Drivers[0];
            trip.State = TripState.Done;

            phone.OnMainThread(() =>
            {
                var tab = new HistoryTabViewGalteTix(true);
                PageMap.Next(new ContentPage { Content = tab });
                ((ITabAppear)tab.BindingContext).OnTabAppearView();
            });
            // The history row joins source, destination, plate and price. Here 215000 is shown as
            // 215.000đ with a dot separator, unlike the culture-formatted balance in the wallet
            // test.
            Assert.Contains($"Từ: Nhà hát Lớn Hà Nội | Đến: Sân bay Nội Bài | Số hiệu xe: {trip.Driver.Plate} | 215.000đ", phone.WaitFor("Sân bay Nội Bài"));
        }
    }
}
