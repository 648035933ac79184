/*
 * Exercises the member card screens of the side menu against the in-process booking server:
 * opening the card, registering and linking it, its history, paying a trip by QR code, gifting
 * money and changing the PIN. Each test signs a phone in, adds cards straight to the server's card
 * list with IssueCard and opens the card through OpenCard. It then checks both the screen text and
 * the server records the app changed. Item turns a text on the screen dump into the item index
 * that raw tap, scroll and pull commands take; its pattern reads the bracketed index at a line
 * start. When no line holds the text, int.Parse of the empty group throws and the test fails.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using BookingServer;
using Shared.Business.Components.Home.Main;
using Shared.Business.Storage;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account.Model;
using Xunit;

namespace PrideZo.Tests
{
    public class CardTests
    {
        /// <summary>
        /// Shorthand for the server data the tests read and change directly while the app talks to
        /// the same server.
        /// </summary>
        static ServerData Data => ThisMachine.BookingServer.Data;

        /// <summary>The customer signed in on the phone.</summary>
        static Shared.Business.Storage.Bo.User Me => SessionStore.User;

        /// <summary>Taps the card entry of the side menu and waits for what it opens.</summary>
        static string OpenCard(Phone phone, string shows = "Thẻ đang hoạt động")
        {
            // The card entry is found among the drawer items by its id and clicked on the main
            // thread, as UI actions must be, instead of being tapped in the drawer; Single throws
            // if the entry is missing.
            phone.OnMainThread(() => NavigationManager.GetNavigationItemsOfG7(null).Single(item => item.MenuId == DrawerId.Card).ItemClick());
            // Returns the screen text that matched; the default waits for the active-card page,
            // and other card states pass their own message.
            return phone.WaitFor(shows);
        }

        /// <summary>A prepaid card the server issued to the phone, associated with the customer when one is given.</summary>
        static CardRecord IssueCard(string mobile, int money, string customerId = null, int bonus = 0)
        {
            // Holding CardLock keeps the Max+1 id and the Add together, so other code taking the
            // same lock cannot add a card with that id in between.
            lock (Data.CardLock)
            {
                // Max throws on an empty list, so the server data must already hold cards; with
                // ids up to 57, the new card gets 58 and serial PZT000000058.
                var id = Data.Cards.Max(card => card.CardId) + 1;
                // The card starts with PIN 2580 and an expiry two years ahead in Unix seconds, and
                // it has no customer unless customerId is given; without one, the card counts as
                // not linked.
                var card = new CardRecord
                {
                    CardId = id, ContractId = id, Serial = $"PZT{id:D9}", CardClass = "Thẻ Bạc", CardType = "Thẻ trả trước",
                    PartnerName = $"Chủ thẻ {id}", OwnerName = $"Chủ thẻ {id}", Mobile = mobile, Pin = "2580",
                    PaidMethod = PaidMethod.Prepaid, CurrentMoney = money, BonusMoney = bonus,
                    ExpireDate = DateTimeOffset.UtcNow.AddYears(2).ToUnixTimeSeconds(), CustomerId = customerId
                };
                Data.Cards.Add(card);
                return card;
            }
        }

        /// <summary>
        /// Eight random digits after "09", e.g. 0912345678; a new Random is made on each call.
        /// </summary>
        static string NewNumber() => "09" + new Random().Next(10000000, 99999999);

        /// <summary>The index of the first item on the screen whose line holds the text.</summary>
        static int Item(Phone phone, string text) =>
            int.Parse(Regex.Match(phone.Screen, $@"^\[(\d+)\] .*{Regex.Escape(text)}", RegexOptions.Multiline).Groups[1].Value);

        [Fact]
        public void TheMenusCardEntryOpensTheCardAndItsEyeShowsTheBalances()
        {
            var phone = Phone.SignedIn();
            // The card belongs to the customer, with 350000 main money and 50000 bonus money.
            var card = IssueCard(Me.Phone, 350000, Me.Id, bonus: 50000);

            OpenCard(phone);
            Assert.Contains($"Label \"{card.Serial}\"", phone.Screen);
            Assert.Contains($"Label \"{card.OwnerName}\"", phone.Screen);
            // Balances stay hidden until the masked value is tapped; both then show with dot
            // grouping, as 350.000đ and 50.000đ.
            Assert.DoesNotContain("350.000đ", phone.Screen);

            phone.Tap("*****");
            phone.WaitFor("350.000đ");
            Assert.Contains("Label \"50.000đ\"", phone.Screen);
        }

        [Fact]
        public void ACardThatCannotBeUsedGivesTheMessageOfItsState()
        {
            var phone = Phone.SignedIn();
            // Each card state gets its own dialog, in this order: no card, a card issued to the
            // phone but not linked, a locked card and an expired card.
            OpenCard(phone, "Bạn chưa có thẻ thành viên. Vui lòng bấm đăng ký để kích hoạt.");
            Assert.Contains("ĐĂNG KÝ", phone.Screen);
            phone.Tap("HỦY");

            IssueCard(Me.Phone, 100000);
            OpenCard(phone, "Thẻ chưa được liên kết với app. Vui lòng bấm liên kết hoặc liên hệ với quản trị.");
            Assert.Contains("LIÊN KẾT", phone.Screen);
            phone.Tap("HỦY");

            // Single proves the server holds exactly one locked and one expired card; each is
            // given to the customer for its message and unlinked again afterwards so other tests
            // see it free.
            var locked = Data.Cards.Single(card => card.IsLocked);
            locked.CustomerId = Me.Id;
            OpenCard(phone, "Thẻ của bạn đã bị khóa. Vui lòng liên hệ quản trị để được trợ giúp.");
            phone.Tap("ĐỒNG Ý");

            locked.CustomerId = null;
            var expired = Data.Cards.Single(card => card.IsExpired);
            expired.CustomerId = Me.Id;
            OpenCard(phone, "Thẻ của bạn đã hết hạn sử dụng. Vui lòng liên hệ quản trị để được trợ giúp.");
            phone.Tap("ĐỒNG Ý");
            expired.CustomerId = null;
            // Closing the last dialog returns to the booking home.
            Assert.Contains("== BookingPageOfG7 ==", phone.Screen);
        }

        [Fact]
        public void RegisteringACardCreatesItWithTheDetailsOfTheForm()
        {
            var phone = Phone.SignedIn("Lan");
            // The gender set on the server's customer record is what the form fills in ahead of
            // time.
            Data.Customers[Me.Id].Gender = GenderEnum.Female;
            OpenCard(phone, "ĐĂNG KÝ");
            phone.Tap("ĐĂNG KÝ");

            phone.WaitFor("Đăng ký Thẻ thanh toán");
            Assert.Contains($"Entry \"{Me.Phone}\"", phone.Screen);
            Assert.Contains("Entry \"Nữ\" (Giới tính)", phone.Screen);
            phone.Type("Tên khách hàng", "Lan Anh");
            phone.Type("Email", "lan.anh@example.com");
            // The picker opens on the year eighteen years back; only the year is changed, so the
            // birthday keeps today's day and month.
            var eighteen = DateTime.Now.AddYears(-18);
            // The date picker is the item right after the birthday entry, so its index is one
            // more.
            phone.Do($"tap {Item(phone, "(Ngày sinh của khách hàng)") + 1}");
            Assert.Contains($"Entry \"{eighteen.Year}\" (yyyy)", phone.Screen);
            phone.Type("(yyyy)", "1995");
            phone.Tap("Đồng ý");
            Assert.Contains($"Entry \"{eighteen:dd/MM}/1995\" (Ngày sinh", phone.Screen);
            phone.Tap("Label \"ĐĂNG KÝ\"");

            phone.WaitFor("Bạn đã tạo mới thẻ thành công");
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor("== BookingPageOfG7 ==");
            var card = Data.Cards.Single(c => c.CustomerId == Me.Id);
            Assert.Equal(("Lan Anh", Me.Phone, "lan.anh@example.com", GenderEnum.Female), (card.OwnerName, card.Mobile, card.Email, card.Gender));
            // The birthday is stored in Unix seconds, and turned back to local time it must fall
            // exactly at midnight of that day in 1995.
            Assert.Equal(new DateTime(1995, eighteen.Month, eighteen.Day), DateTimeOffset.FromUnixTimeSeconds(card.Birthday).LocalDateTime);
            OpenCard(phone);
            Assert.Contains($"Label \"{card.Serial}\"", phone.Screen);
        }

        [Fact]
        public void LinkingTheCardIssuedToThePhoneTakesTheCodeSentToIt()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 150000);
            OpenCard(phone, "LIÊN KẾT");
            phone.Tap("LIÊN KẾT");
            phone.WaitFor("Liên kết Thẻ thanh toán");
            phone.Tap("Label \"LIÊN KẾT\"");

            phone.WaitFor("Xác thực liên kết");
            Assert.Contains($"Label \"{card.OwnerName}\"", phone.Screen);
            // A wrong code is refused at once, and the card stays without a customer.
            phone.Type("Nhập mã OTP", "000000");
            Assert.Contains("toast: Mã xác nhận không đúng", phone.Tap("XÁC NHẬN"));
            Assert.Null(card.CustomerId);

            phone.Do("wait 0.5");
            // The right code is read from the server's record of the code sent to this customer.
            phone.Type("Nhập mã OTP", Data.CardOtps[Me.Id].Code);
            phone.Tap("XÁC NHẬN");
            phone.WaitFor("Bạn đã tạo mới thẻ thành công");
            Assert.Equal(Me.Id, card.CustomerId);
            phone.Tap("ĐỒNG Ý");
            OpenCard(phone);
            Assert.Contains($"Label \"{card.Serial}\"", phone.Screen);
        }

        [Fact]
        public void TheCardFormRefusesWhatCannotMakeACard()
        {
            var phone = Phone.SignedIn();
            OpenCard(phone, "ĐĂNG KÝ");
            phone.Tap("ĐĂNG KÝ");
            phone.WaitFor("Đăng ký Thẻ thanh toán");

            // Each bad field gives its own toast and stops the form: a blank name, a too short
            // phone and an email with nothing after the @.
            phone.Type("Tên khách hàng", " ");
            Assert.Contains("toast: Tên khách hàng không được bỏ trống", phone.Tap("Label \"ĐĂNG KÝ\""));
            phone.Type("Tên khách hàng", "Minh");
            phone.Type("Số điện thoại (*)", "0123");
            Assert.Contains("toast: Vui lòng điền đúng thông tin số điện thoại", phone.Tap("Label \"ĐĂNG KÝ\""));
            phone.Type("Số điện thoại (*)", Me.Phone);
            phone.Type("Email", "minh@");
            Assert.Contains("toast: Vui lòng điền đúng thông tin email", phone.Tap("Label \"ĐĂNG KÝ\""));

            // The email is cleared so that only the phone can fail; its card already belongs to
            // another customer, so the server refuses and no card is linked to this one.
            var taken = IssueCard(NewNumber(), 0, customerId: "someone-else");
            phone.Type("Email", "");
            phone.Type("Số điện thoại (*)", taken.Mobile);
            phone.Tap("Label \"ĐĂNG KÝ\"");
            phone.WaitFor($"toast: Số điện thoại {taken.Mobile} đã có thẻ thành viên của một tài khoản khác");
            Assert.DoesNotContain(Data.Cards, card => card.CustomerId == Me.Id);
        }

        [Fact]
        public void ThePaymentHistoryLoadsItsPagesAndARefreshShowsANewPayment()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 400000, Me.Id);
            // Twelve top-ups of 1000 to 12000 go into the history only, without changing the
            // balance; the first page shows ten rows, newest first.
            for (var i = 1; i <= 12; i++)
                card.Add(TransactionTypeApp.Plus, i * 1000, $"Nạp lần {i}");
            OpenCard(phone);
            phone.Tap("Lịch sử thẻ");

            phone.WaitFor("Nạp lần 3\"");
            Assert.Equal(10, Regex.Matches(phone.Screen, "Row ").Count);
            Assert.True(Item(phone, "Nạp lần 12") < Item(phone, "Nạp lần 3\""));
            // Scrolling to the last row shown loads the next page, which holds the oldest entries.
            phone.Do($"scroll {Item(phone, "Nạp lần 3\"")}");
            phone.WaitFor("Nạp lần 1\"");

            // A payment of 91000 taken from 400000 leaves 309000, and pulling to refresh on the
            // top row brings in both the entry and the new balance.
            card.CurrentMoney -= 91000;
            card.Add(TransactionTypeApp.Minus, 91000, "Thanh toán chuyến PZ261213099");
            phone.Do($"pull {Item(phone, "Nạp lần 12")}");
            phone.WaitFor("Thanh toán chuyến PZ261213099");
            Assert.Contains("TK chính:309.000đ", phone.Screen);
        }

        [Fact]
        public void TheHistorySaysWhenItIsEmptyAndOffersARetryWhenItCannotBeRead()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 400000, Me.Id);
            OpenCard(phone);
            phone.Tap("Lịch sử thẻ");
            // An empty history shows its empty-result text.
            phone.WaitFor("Không có kết quả");

            phone.Do("back");
            card.Add(TransactionTypeApp.Plus, 400000, "Nạp tiền tại quầy");
            // Unlinking the card makes the history load fail with the no-card message; after the
            // card is linked again, the retry button loads the new entry.
            card.CustomerId = null;
            phone.Tap("Lịch sử thẻ");
            phone.WaitFor("Bạn chưa có thẻ thành viên");
            card.CustomerId = Me.Id;
            phone.Tap("Thử lại");
            phone.WaitFor("Nạp tiền tại quầy");
        }

        [Fact]
        public void ScanningATripsCodePaysItFromTheCardPromotionFirst()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 400000, Me.Id, bonus: 20000);
            // A card trip with no payer yet is the one to pay.
            var trip = Data.CardTrips.First(t => t.PaidBySerial == null);
            OpenCard(phone);
            phone.Tap("Quét mã QrCode");
            phone.WaitFor("Camera reading codes");

            // The scan command hands the trip's QR text to the camera page, which opens the
            // payment for that trip.
            phone.Do("scan " + trip.QrText);
            phone.WaitFor("Thanh toán thẻ");
            Assert.Contains($"Label \"{trip.BookId}\"", phone.Screen);
            phone.Tap("Thêm ghi chú");
            phone.Type("Editor", "Chuyến về nhà");
            phone.Tap("Lưu");
            phone.Tap("XÁC NHẬN");

            phone.WaitFor("Bạn đã thanh toán thành công");
            Assert.Equal(card.Serial, trip.PaidBySerial);
            // Bonus money is spent first: for a fare of 50000, the 20000 bonus goes and 30000
            // comes from 400000, leaving 370000 and no bonus.
            Assert.Equal((400000 - (trip.Fare - 20000), 0), (card.CurrentMoney, card.BonusMoney));
            Assert.Equal("Chuyến về nhà", card.History.Last().Note);
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor("MemberCardPage");
        }

        [Fact]
        public void TheScannerTurnsDownCodesTheCardCannotPay()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 10000, Me.Id);
            // The ??= marks the last card trip as paid only if it has no payer yet, and keeps any
            // payer it already has.
            var paid = Data.CardTrips.Last();
            paid.PaidBySerial ??= "PZ2410000001";
            var waiting = Data.CardTrips.First(t => t.PaidBySerial == null);
            OpenCard(phone);
            phone.Tap("Quét mã QrCode");
            phone.WaitFor("Camera reading codes");

            // A text that is no code is passed over, and the next code is read.
            phone.Do("scan hello");
            phone.Do("wait 0.6");
            phone.Do("scan " + waiting.QrText);
            // The card's 10000 is not enough for the waiting trip, and the message quotes that
            // balance.
            phone.WaitFor($"Số dư thẻ (10.000đ) không đủ để thanh toán");
            phone.Tap("ĐỒNG Ý");

            phone.Do("wait 0.6");
            phone.Do("scan " + paid.QrText);
            phone.WaitFor($"Chuyến đi {paid.BookId} đã được thanh toán");
            phone.Tap("ĐỒNG Ý");

            // Ten reads of another company's code are passed over; the eleventh says why.
            for (var read = 1; read <= 11; read++)
            {
                phone.Do("wait 0.6");
                Assert.DoesNotContain("Không thể quét mã Qr", phone.Screen);
                phone.Do("scan pridezo://pay?BookId=XX1&TotalMoney=1000&IsStaxi=false");
            }
            phone.WaitFor("Không thể quét mã Qr");
            phone.Tap("ĐỒNG Ý");
            // None of the scans moved any money.
            Assert.Equal(10000, card.CurrentMoney);
        }

        [Fact]
        public void GiftMoneyMovesMoneyToTheReceiversCard()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 400000, Me.Id);
            var receiver = IssueCard(NewNumber(), 1000);
            OpenCard(phone);
            phone.Tap("Tặng tiền");

            // Checking the receiver's phone must show its card before an amount can be given.
            phone.Type("(Số điện thoại người nhận)", receiver.Mobile);
            phone.Tap("Kiểm tra");
            phone.WaitFor(receiver.Serial);
            Assert.Contains($"Label \"{receiver.OwnerName}\"", phone.Screen);
            phone.Type("Vui lòng nhập số tiền", "150000");
            phone.Type("Ghi chú", "Mừng sinh nhật");
            phone.Tap("TẶNG TIỀN");

            // The confirm text groups 150000 with a comma, unlike the dot used for balances.
            phone.WaitFor($"Bạn chắc chắn muốn tặng 150,000đ cho tài khoản {receiver.OwnerName} {receiver.Mobile}?");
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor("Tặng tiền thành công");
            // 400000 - 150000 = 250000 and 1000 + 150000 = 151000, and the receiver's last history
            // entry is a received gift carrying the note.
            Assert.Equal((250000, 151000), (card.CurrentMoney, receiver.CurrentMoney));
            Assert.Equal((TransactionTypeApp.ReceiveGiftMoney, "Mừng sinh nhật"), (receiver.History.Last().Status, receiver.History.Last().Note));
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor("MemberCardPage");
        }

        [Fact]
        public void GiftMoneyWantsACheckedReceiverAndAnAmountTheCardHas()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 400000, Me.Id);
            var receiver = IssueCard(NewNumber(), 1000);
            var stranger = NewNumber();
            OpenCard(phone);
            phone.Tap("Tặng tiền");

            // Each missing piece is refused with its own toast: no phone, a phone without a card,
            // then no amount.
            Assert.Contains("toast: Vui lòng nhập số điện thoại người nhận", phone.Tap("Kiểm tra"));
            phone.Type("(Số điện thoại người nhận)", stranger);
            phone.Tap("Kiểm tra");
            phone.WaitFor($"toast: Số điện thoại {stranger} chưa có thẻ thành viên");
            Assert.Contains("toast: Vui lòng nhập số tiền", phone.Tap("TẶNG TIỀN"));

            // One more than the 400000 balance shows the shortfall label at once and the gift is
            // refused; exactly 400000 clears the label.
            phone.Type("Vui lòng nhập số tiền", "400001");
            Assert.Contains("Label \"Tài khoản thẻ không đủ\"", phone.Screen);
            Assert.Contains("toast: Tài khoản thẻ không đủ", phone.Tap("TẶNG TIỀN"));
            phone.Type("Vui lòng nhập số tiền", "400000");
            Assert.DoesNotContain("Label \"Tài khoản thẻ không đủ\"", phone.Screen);

            // The phone that was not found is checked again before the money goes.
            phone.Do("wait 0.5");
            // A new phone typed after the failed check makes the gift ask to update the receiver
            // first; agreeing checks it and shows its card, and no money has moved yet.
            phone.Type("(Số điện thoại người nhận)", receiver.Mobile);
            phone.Tap("TẶNG TIỀN");
            phone.WaitFor("Cập nhật người nhận mới");
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor(receiver.Serial);
            Assert.Equal(400000, card.CurrentMoney);
        }

        [Fact]
        public void AContactPickedAsReceiverIsCheckedBeforeTheMoneyGoes()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 400000, Me.Id);
            var first = IssueCard(NewNumber(), 1000);
            var picked = IssueCard(NewNumber(), 1000);
            OpenCard(phone);
            phone.Tap("Tặng tiền");
            phone.Type("(Số điện thoại người nhận)", first.Mobile);
            phone.Tap("Kiểm tra");
            phone.WaitFor(first.Serial);

            // The contacts icon, next to the receiver's phone.
            Assert.Contains("(android.intent.action.PICK content://contacts/people)", phone.Do($"tap {Item(phone, first.Mobile) + 1}"));
            // The picked contact's number has a space after its fourth digit, and the app still
            // has to find the card for it.
            phone.Do($"pick {picked.Mobile.Substring(0, 4)} {picked.Mobile.Substring(4)}");
            phone.WaitFor(picked.Serial);
            Assert.Contains($"Label \"{picked.OwnerName}\"", phone.Screen);
            phone.Type("Vui lòng nhập số tiền", "50000");
            phone.Tap("TẶNG TIỀN");
            phone.WaitFor($"cho tài khoản {picked.OwnerName} {picked.Mobile}?");
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor("Tặng tiền thành công");
            phone.Tap("ĐỒNG Ý");
            // Only the picked receiver got the 50000, and the card checked first keeps its 1000.
            Assert.Equal((350000, 1000, 51000), (card.CurrentMoney, first.CurrentMoney, picked.CurrentMoney));
        }

        [Fact]
        public void ChangingThePinSetsTheNewOneOnceItIsEnteredTwice()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 400000, Me.Id);
            OpenCard(phone);
            phone.Tap("Đổi mã PIN thanh toán");

            phone.WaitFor(card.Serial);
            phone.Type("Nhập mã PIN thanh toán mới", "1234");
            // The two entries differ, so the change is refused and the card keeps its issued PIN
            // 2580.
            phone.Type("Nhập lại mã PIN thanh toán mới", "1235");
            Assert.Contains("toast: Mã PIN nhập lại không khớp với mã PIN nhập mới", phone.Tap("XÁC NHẬN"));
            Assert.Equal("2580", card.Pin);

            phone.Do("wait 0.5");
            phone.Type("Nhập lại mã PIN thanh toán mới", "1234");
            phone.Tap("XÁC NHẬN");
            phone.WaitFor("Bạn đã đổi mã PIN thành công");
            Assert.Equal("1234", card.Pin);
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor("MemberCardPage");
        }

        [Fact]
        public void APinOfAnotherLengthOrTheSamePinIsRefusedAndTheNextChangeStartsFromTheNewPin()
        {
            var phone = Phone.SignedIn();
            var card = IssueCard(Me.Phone, 400000, Me.Id);
            OpenCard(phone);
            phone.Tap("Đổi mã PIN thanh toán");
            phone.WaitFor(card.Serial);

            // A three-digit PIN is refused for its length, and then the issued 2580 is refused for
            // being the current PIN.
            phone.Type("Nhập mã PIN thanh toán mới", "123");
            Assert.Contains("toast: Mã PIN mới phải bao gồm 4 kí tự", phone.Tap("XÁC NHẬN"));
            phone.Do("wait 0.5");
            phone.Type("Nhập mã PIN thanh toán mới", "2580");
            phone.Type("Nhập lại mã PIN thanh toán mới", "2580");
            phone.Tap("XÁC NHẬN");
            phone.WaitFor("toast: Mã PIN mới phải khác mã PIN hiện tại");

            phone.Do("wait 0.5");
            phone.Type("Nhập mã PIN thanh toán mới", "1357");
            phone.Type("Nhập lại mã PIN thanh toán mới", "1357");
            phone.Tap("XÁC NHẬN");
            phone.WaitFor("Bạn đã đổi mã PIN thành công");
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor("MemberCardPage");
            // After the first change to 1357, a second change straight away must also go through
            // and leave 8642 on the card.
            phone.Do("wait 1");

            phone.Tap("Đổi mã PIN thanh toán");
            phone.WaitFor(card.Serial);
            phone.Type("Nhập mã PIN thanh toán mới", "8642");
            phone.Type("Nhập lại mã PIN thanh toán mới", "8642");
            phone.Tap("XÁC NHẬN");
            phone.WaitFor("Bạn đã đổi mã PIN thành công");
            phone.Tap("ĐỒNG Ý");
            Assert.Equal("8642", card.Pin);
        }
    }
}
