using System.Linq;
using Xunit;

namespace PrideZo.Tests
{
    public class TripTests
    {
        [Fact]
        public void ABookedTripShowsItsDriverThenEndsOnTheRatingTheServerKeeps()
        {
            var phone = Phone.SignedIn();
            phone.Tap("Đặt xe nhanh");
            phone.WaitFor("Xác nhận điểm đón");
            phone.Tap("Xác nhận điểm đón");

            phone.WaitFor("đang trên đường đến đón bạn");
            var trip = ThisMachine.BookingServer.Data.Trips.Last();
            Assert.Contains($"Label \"{trip.Driver.Name}\"", phone.Screen);
            Assert.Contains($"Label \"{trip.Driver.Plate}\"", phone.Screen);

            phone.WaitFor("Đánh giá lái xe", 30);
            phone.Tap("Button \"☆\"");
            phone.Tap("GỬI");
            Assert.Contains("Gửi đánh giá thành công", phone.WaitFor("toast"));
            phone.WaitUntil(() => trip.Rating == 1);
        }
    }
}
