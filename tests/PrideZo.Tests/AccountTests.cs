/*
 * Drives a simulated phone through the account pages with text commands, checking both the screen
 * text and the booking server's in-memory customer record. Each test signs a customer in, moves
 * between pages by tapping labels and waiting for page names, then changes or reads the server's
 * Customer found by the session's phone number. TypeUnder locates an entry by parsing the numbered
 * screen lines, and OnTheEditPage is the common path to the edit page. One test adds a member card
 * to the server and removes it in a finally block, and another runs under a changed server config
 * through WithServerConfig.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BookingServer;
using Shared.Business;
using Shared.Business.Config;
using Shared.Business.Storage;
using Xunit;

namespace PrideZo.Tests
{
    public class AccountTests
    {
        /// <summary>The booking server's record of the customer signed in on the phone.</summary>
        static Customer Customer() => ThisMachine.BookingServer.Data.CustomerByPhone(SessionStore.User.Phone);

        /// <summary>Types into the first text field under the label that holds the text.</summary>
        static void TypeUnder(Phone phone, string label, string text)
        {
            // Each screen line has the form "[n] text", so group 1 is the element number the
            // "type" command needs and group 2 is the text; Multiline makes ^ and $ match at every
            // line.
            var lines = Regex.Matches(phone.Screen, @"^\[(\d+)\] (.*)$", RegexOptions.Multiline).Cast<Match>().ToList();
            // Skips lines until the first whose text contains the label, then takes the first
            // Entry at or after it. For "[3] Label "Email"" followed by "[4] Entry """, entry 4 is
            // chosen. If there is no such Entry, First throws and the test fails.
            var entry = lines.SkipWhile(line => !line.Groups[2].Value.Contains(label)).First(line => line.Groups[2].Value.StartsWith("Entry"));
            phone.Do($"type {entry.Groups[1].Value} {text}");
        }

        /// <summary>
        /// Each WaitFor makes sure the page has opened before the next tap, so the tap is not sent
        /// to the previous page.
        /// </summary>
        static Phone OnTheEditPage()
        {
            var phone = Phone.SignedIn("Lan");
            phone.Tap("Tài khoản");
            phone.WaitFor("AccountDetailOfG7Page");
            phone.Tap("Thay đổi tài khoản");
            phone.WaitFor("AccountEditPage");
            return phone;
        }

        [Fact]
        public void TheAccountPageShowsTheServersBonusPointsAndOpensTheAccountDetail()
        {
            var phone = Phone.SignedIn("Lan");
            var customer = Customer();
            customer.BonusPoints = 120;
            // Navigation has to run on the app's main thread, so the page is opened through
            // OnMainThread.
            phone.OnMainThread(PageMap.NavigationNextPage.ShowAccountPage);
            phone.WaitFor("Label \"120\"");

            // The server value is changed while the page still shows 120. The new value appears
            // only after the tap on the points label, which proves the page asks the server again.
            customer.BonusPoints = 170;
            phone.Tap("Label \"120\"");
            phone.WaitFor("Label \"170\"");

            phone.Tap("| Tài khoản");
            Assert.Contains($"Label \"{customer.Phone}\"", phone.WaitFor("AccountDetailOfG7Page"));
            Assert.Contains("Label \"Lan\"", phone.Screen);
        }

        [Fact]
        public void ThePointsPagesOpenOnlyForAMemberCardAndARefusedRefreshKeepsThePoints()
        {
            var phone = Phone.SignedIn();
            var customer = Customer();
            customer.BonusPoints = 80;
            phone.OnMainThread(PageMap.NavigationNextPage.ShowAccountPage);
            phone.WaitFor("Label \"80\"");

            phone.Tap("Chi tiết điểm tích lũy");
            phone.WaitFor("Bạn chưa có thẻ thành viên");
            phone.Do("back");

            // The card is tied to the customer by phone and id, and its serial is "PZ" plus the
            // phone, for example "PZ0912345678". Because the record lives in the shared server
            // data, it has to be removed again.
            var card = new CardRecord { Serial = "PZ" + customer.Phone, Mobile = customer.Phone, OwnerName = customer.Name, CustomerId = customer.Id };
            ThisMachine.BookingServer.Data.Cards.Add(card);
            try
            {
                // Pauses before the same entry is tapped again after coming back from the no-card
                // page.
                phone.Do("wait 0.6");
                phone.Tap("Chi tiết điểm tích lũy");
                phone.WaitFor("BonusPointDetailPage");
                phone.Do("back");
                phone.Tap("Đổi điểm");
                phone.WaitFor("PointToMoneyPage");
                phone.Do("back");
            }
            finally
            {
                // Runs in finally so that the card is gone even when an assertion fails, and later
                // tests see no card for this customer.
                ThisMachine.BookingServer.Data.Cards.Remove(card);
            }

            // The server refuses the points of an account no longer active: the page keeps what it showed.
            customer.BonusPoints = 0;
            // An inactive account makes the server refuse the refresh, so the next tap has to
            // leave the 80 that was shown before.
            customer.IsActive = false;
            phone.Tap("Label \"80\"");
            phone.Do("wait 1");
            Assert.Contains("== AccountPage", phone.Screen);
            Assert.Contains("Label \"80\"", phone.Screen);
        }

        [Fact]
        public void WithoutBonusPointsTheAccountPageShowsTheNameItOpensAndTheNameEditedThere()
        {
            // With bonus points off and member cards on, the account page is AccountPageV2, which
            // shows a member card entry in place of the points.
            ThisMachine.WithServerConfig(() =>
            {
                var phone = Phone.SignedIn("Lan");
                phone.OnMainThread(PageMap.NavigationNextPage.ShowAccountPage);
                Assert.Contains("| Thẻ thành viên", phone.WaitFor("AccountPageV2"));

                // On this page the customer's name label is what opens the account detail.
                phone.Tap("Label \"Lan\"");
                phone.WaitFor("AccountDetailOfG7Page");
                phone.Tap("Thay đổi tài khoản");
                phone.WaitFor("AccountEditPage");
                TypeUnder(phone, "Tên của bạn", "Lan Anh");
                phone.Tap("Cập nhật");
                phone.WaitFor("AccountDetailOfG7Page");
                phone.Do("back");
                Assert.Contains("Label \"Lan Anh\"", phone.WaitFor("AccountPageV2"));
            }, ("MEMBER_CARD_AND_BONUS_POINT_CONFIG", "{\"useMemberCard\":true,\"useBonusPoint\":false}"));
        }

        [Fact]
        public void AnEditedAccountIsKeptByTheServerAndShownOnTheAccountPages()
        {
            var phone = OnTheEditPage();
            TypeUnder(phone, "Tên của bạn", "Lan Nguyen");
            // The birth date is entered as separate dd, MM and yyyy fields and confirmed with
            // "Đồng ý" before the other entries are typed.
            phone.Tap("Ngày Sinh");
            phone.Type("(dd)", "15");
            phone.Type("(MM)", "03");
            phone.Type("(yyyy)", "1990");
            phone.Tap("Đồng ý");
            TypeUnder(phone, "Email", "lan@example.com");
            TypeUnder(phone, "Địa chỉ", "12 Hàng Bạc");
            phone.Tap("Cập nhật");

            Assert.Contains("Cập nhật thông tin thành công", phone.WaitFor("toast"));
            phone.WaitFor("AccountDetailOfG7Page");
            Assert.Contains("Label \"Lan Nguyen\"", phone.Screen);
            Assert.Contains("Label \"lan@example.com\"", phone.Screen);
            Assert.Contains("Label \"12 Hàng Bạc\"", phone.Screen);
            var customer = Customer();
            Assert.Equal(("Lan Nguyen", "lan@example.com", "12 Hàng Bạc"), (customer.Name, customer.Email, customer.Address));
            // The server keeps the birth date as Unix seconds. A DateTime of unspecified kind is
            // converted with the machine's local offset, so the expected value is local midnight
            // of 15 March 1990 and depends on the time zone of the test machine.
            Assert.Equal(new DateTimeOffset(new DateTime(1990, 3, 15)).ToUnixTimeSeconds(), customer.DateOfBirth);

            phone.Do("wait 0.6");
            phone.Tap("Thay đổi tài khoản");
            // Reopening the editor proves the stored seconds are read back and shown as
            // dd/MM/yyyy.
            Assert.Contains("Entry \"15/03/1990\"", phone.WaitFor("AccountEditPage"));
        }

        [Fact]
        public void APhotoFromTheLibraryIsTheAvatarKeptByTheServerAndShownAfterARestart()
        {
            var phone = OnTheEditPage();
            phone.Tap("Label \"\uf030\"");
            Assert.Contains("Chọn ảnh đại diện", phone.WaitFor("popup"));
            // The tap's reply shows the pick intent the app started on the media content provider.
            Assert.Contains("android.intent.action.PICK content://media", phone.Tap("THƯ VIỆN"));
            // "photo me.png" answers that pick with a file from the phone's data folder, which the
            // same test reads back for the comparison.
            Assert.Contains("Image (a picture)", phone.Do("photo me.png"));
            phone.Tap("Cập nhật");
            phone.WaitFor("AccountDetailOfG7Page");
            // The server has to hold the exact bytes of the picked file, encoded as Base64.
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(Path.Combine(phone.DataFolder, "me.png"))), Customer().ProfileImageBase64);

            // A new Phone on the same data folder works as an app restart that keeps the stored
            // session, so the avatar must come back from the server.
            phone = new Phone(phone.DataFolder);
            phone.CloseNews();
            phone.Tap("Tài khoản");
            phone.WaitFor("AccountDetailOfG7Page");
            phone.Tap("Thay đổi tài khoản");
            Assert.Contains("Image (a picture)", phone.WaitFor("AccountEditPage"));
        }

        [Fact]
        public void AnEditWithoutANameWithABadEmailOrRefusedByTheServerChangesNothing()
        {
            var phone = OnTheEditPage();
            // A name of only whitespace is refused in the same way as an empty one.
            TypeUnder(phone, "Tên của bạn", " ");
            phone.Tap("Cập nhật");
            Assert.Contains("Vui lòng nhập tên vào ô trống", phone.WaitFor("toast"));

            TypeUnder(phone, "Tên của bạn", "Lan Anh");
            TypeUnder(phone, "Email", "lan@example");
            phone.Do("wait 0.6");
            phone.Tap("Cập nhật");
            Assert.Contains("Email bạn nhập không đúng", phone.WaitFor("toast"));

            TypeUnder(phone, "Email", "lan@example.com");
            // The server refuses this referral code, and the refusal comes back as a popup, not a
            // toast.
            TypeUnder(phone, "Mã người giới thiệu", "0999999999");
            phone.Do("wait 0.6");
            phone.Tap("Cập nhật");
            Assert.Contains("Mã giới thiệu bạn đã nhập không chính xác", phone.WaitFor("popup"));
            phone.Do("back");

            var customer = Customer();
            // After all three failed edits, the server record still holds the sign-in name, with
            // no email and no referral code.
            Assert.Equal(("Lan", null, null), (customer.Name, customer.Email, customer.ReferCode));
        }

        [Fact]
        public void AnEditForAGratitudeVoucherAsksForTheEmailThenTheBirthDate()
        {
            var phone = Phone.SignedIn("Lan");
            // The account config the promotion page passes when a gratitude voucher needs a complete profile.
            var config = new AccountConfig { IsName = true, IsRequiredName = true, IsEmail = true, IsRequiredEmail = true, IsDob = true, IsRequiredDob = true };
            // The edit page is opened directly with the config, skipping the account pages.
            phone.OnMainThread(() => PageMap.NavigationNextPage.ShowAccountEditPage(config));
            Assert.Contains("Label \"(*)\"", phone.WaitFor("AccountEditPage"));

            phone.Tap("Cập nhật");
            // The missing email is reported before the missing birth date. Once the email is
            // filled, only the birth date is still asked for, and nothing has reached the server.
            Assert.Contains("Vui lòng nhập email vào ô trống", phone.WaitFor("toast"));
            TypeUnder(phone, "Email", "lan@example.com");
            phone.Do("wait 0.6");
            phone.Tap("Cập nhật");
            Assert.Contains("Vui lòng chọn ngày sinh", phone.WaitFor("toast"));
            Assert.Null(Customer().Email);
        }
    }
}
