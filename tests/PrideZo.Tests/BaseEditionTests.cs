/*
 * Switches the running app to the base edition by replacing PageMap.NavigationNextPage and showing
 * the first page again, then drives that edition's sign-in and booking pages. The checks run
 * against the booking server's in-memory data, and the trip steps reuse TripTests helpers.
 */
using System;
using System.Linq;
using BookingServer;
using Shared.Business;
using Shared.Business.Components;
using Xamarin.Forms;
using Xunit;

namespace PrideZo.Tests
{
    /// <summary>The base edition (NavigationNextPage) installed before the first page, through its own pages.</summary>
    public class BaseEditionTests
    {
        static ServerData Data => ThisMachine.BookingServer.Data;

        static void ToBaseEdition(Phone phone) =>
            phone.OnMainThread(() => { PageMap.NavigationNextPage = new NavigationNextPage(); ((BaseApp)Application.Current).ShowFirstPage(); });

        [Fact]
        public void SignInPageV2TakesThePhoneAndTheSmsCodeThenOpensTheBaseHome()
        {
            // Random gives 10000000 to 99999998, since the upper bound is exclusive, so the phone
            // number always has ten digits, for example "0912345678".
            var customer = new Customer { Id = Guid.NewGuid().ToString("N"), Phone = "09" + new Random().Next(10000000, 99999999), Name = "Lan", IsActive = true };
            Data.Customers[customer.Id] = customer;
            var phone = new Phone();
            // Waits for the usual sign-in page to load before the edition is switched.
            phone.WaitFor("== SignInPageOfG7 ==");
            ToBaseEdition(phone);
            phone.WaitFor("== SignInPageV2 ==");
            phone.Type("Entry", customer.Phone);
            phone.Tap("Tiếp tục");
            phone.WaitFor("== ValidateSmsV2Page ==");
            // Uses the latest code the server sent to this phone.
            phone.Type("Mã OTP", Data.SentSms.Last(sms => sms.Phone == customer.Phone).Code);
            phone.Tap("Xác nhận");
            phone.WaitFor("== PermissionPage ==");
            phone.Tap("Cho phép");
            Assert.Contains("Label \"Chọn điểm đến\"", phone.WaitFor("== BookingPageOfNewUi =="));
        }

        [Fact]
        public void TheBaseHomeBooksWithAPromotionCodeShowsTheCarMetAndRatesTheDriver()
        {
            var phone = TripTests.ReadyToBook();
            ToBaseEdition(phone);
            phone.WaitFor("== BookingPageOfNewUi ==");
            phone.Tap("Chọn điểm đến");
            TripTests.ChooseDestination(phone, "Nhà hát", "Nhà hát Lớn Hà Nội");
            phone.WaitFor("Ưu đãi");
            phone.Tap("Ưu đãi");
            phone.WaitFor("== PromotionPage");
            phone.Type("Entry", "GIAM10");
            phone.Tap("Label \"\uF00C\"");
            phone.WaitFor("Label \"10%\"");

            // Book returns the server's trip, which holds the sale code of the promotion applied
            // on the page.
            var trip = TripTests.Book(phone, "Button \"Đặt xe\"");
            Assert.Equal("GIAM10", trip.Booking.SaleCode);
            phone.WaitFor("Gặp xe");
            Assert.Contains($"Label \"{trip.Driver.Plate}\"", phone.Screen);
            // Tapping the driver's name returns text that contains the driver's phone.
            Assert.Contains(trip.Driver.Phone, phone.Tap($"Label \"{trip.Driver.Name}\""));
            phone.Tap("ĐỒNG Ý");
            phone.Tap("Gặp xe");
            // Once the car is met, cancelling is no longer offered.
            Assert.DoesNotContain("Hủy đặt xe", phone.WaitFor("Hoàn Thành"));

            // The rider met the car and rates before the trip's end, which the server keeps.
            phone.Do("wait 0.5");
            phone.Tap("Hoàn Thành");
            phone.WaitFor("Đánh giá lái xe");
            phone.Tap("Button \"☆\"");
            phone.Tap("GỬI");
            // The first star button gives a rating of 1, which the server records while the trip
            // is not Done.
            phone.WaitUntil(() => trip.Rating == 1);
            Assert.NotEqual(TripState.Done, trip.State);
        }
    }
}
