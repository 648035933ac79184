/*
 * Runs the Pre and AlbeDex editions by installing each one's navigation on a started app and
 * showing its first page again. The Pre test signs up an unknown phone number on that edition's
 * own pages and checks the customer the server stores. It then checks a wrong code against the SMS
 * the server recorded, then the right one, and follows the app through permission to the new home.
 * The AlbeDex test signs in under a config for the new style in book-now mode. It checks that the
 * app opens on the confirm step with the company's name, and that booking gets a driver whose name
 * the screen shows.
 */
using System;
using System.Linq;
using Shared.Business;
using Shared.Business.Components;
using Shared.Business.PartnerComponents.AlbeDex;
using Shared.Business.Storage;
using Xamarin.Forms;
using Xunit;
using Strings = Shared.Business.Resources.Strings;

namespace PrideZo.Tests
{
    /// <summary>The Pre and AlbeDex editions, each run by installing its navigation before the first page.</summary>
    public class PreAndAlbeDexEditionTests
    {
        public PreAndAlbeDexEditionTests()
        {
            // Reads ThisMachine.BookingServer before each test and discards it, so whatever that
            // getter sets up is done first.
            _ = ThisMachine.BookingServer;
        }

        static BookingServer.ServerData Data => ThisMachine.BookingServer.Data;

        /// <summary>
        /// The edition is set before ShowFirstPage, so the first page is chosen by the new
        /// navigation.
        /// </summary>
        static void Install(Phone phone, NavigationNextPage edition) =>
            phone.OnMainThread(() => { PageMap.NavigationNextPage = edition; ((BaseApp)Application.Current).ShowFirstPage(); });

        [Fact]
        public void ThePreEditionSignsUpAnUnknownPhoneOnItsOwnPagesAndItsCodeOpensTheHome()
        {
            // Next's upper bound is exclusive, so the number is "09" plus eight digits from
            // 10000000 to 99999998, ten digits in all.
            var number = "09" + new Random().Next(10000000, 99999999);
            var phone = new Phone();
            phone.WaitFor("== SignInPageOfG7 ==");
            Install(phone, new NavigationNextPagePre());
            phone.WaitFor("== SignInPage ==");

            phone.Type("Nhập số điện thoại", number);
            RegisterTests.Press(phone, "Tiếp tục");
            Assert.Contains($"Entry \"{number}\"", phone.WaitFor("== SignUp =="));
            RegisterTests.Fill(phone, "Tên của bạn", "Lan");
            phone.Tap("CheckBox");
            RegisterTests.Press(phone, "ĐĂNG KÝ");
            phone.WaitFor("== ValidateSmsPage ==");
            // The server holds the customer by the end of sign-up, before any code is entered.
            Assert.Equal("Lan", Data.CustomerByPhone(number).Name);

            // The code is the last one the server recorded as sent to this number.
            var code = Data.SentSms.Last(sms => sms.Phone == number).Code;
            // Dropping the first digit gives a wrong code, which must show the wrong-OTP label.
            RegisterTests.Fill(phone, "Mã OTP", code.Substring(1));
            Assert.Contains($"Label \"{Strings.WrongOTP}\"", RegisterTests.Press(phone, "XÁC NHẬN"));
            RegisterTests.Fill(phone, "Mã OTP", code);
            RegisterTests.Press(phone, "XÁC NHẬN");
            phone.WaitFor("== PermissionPage ==");
            phone.Tap("Cho phép");
            phone.WaitFor("== BookingPageOfNewUi ==");
            // The customer becomes active only after the right code.
            Assert.True(Data.CustomerByPhone(number).IsActive);
        }

        [Fact]
        public void AlbeDexInBookNowModeOpensOnItsConfirmStepWhoseBookingGetsADriver()
        {
            ThisMachine.WithServerConfig(() =>
            {
                var phone = Phone.SignedIn();
                Install(phone, new NavigationNextPageByAlbeDex());
                // The company's name is shown by AlbeDex's confirm step only.
                Assert.Contains($"Label \"{Data.Companies[0].Name}\"", phone.WaitFor("Tổng số tiền"));

                // The tap text includes the Label prefix, so it hits the label line rather than
                // another line holding the same words.
                phone.Tap("Label \"Đặt xe\"");
                phone.WaitFor("đang trên đường đến đón bạn");
                // The last trip on the server is taken as this booking's, and its phone must be
                // the signed-in user's.
                var trip = Data.Trips.Last();
                Assert.Equal(SessionStore.User.Phone, trip.Booking.Phone);
                Assert.Contains($"Label \"{trip.Driver.Name}\"", phone.Screen);
            }, ("APP_STYLE_CONFIG", "{ \"style\": \"NewUi\", \"isBookNow\": true }"));
        }
    }
}
