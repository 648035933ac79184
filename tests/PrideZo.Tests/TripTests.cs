/*
 * UI tests of a trip, from booking to rating, against the server's trips and fleet. They cover the
 * confirm step's options and payment, cancelling with reasons, rating, and no car near the pickup.
 * Others cover the rider moving away from the car, operator events sent over HTTP, and booking
 * again from history. Each test begins with ReadyToBook, which waits for earlier tests' trips to
 * end. Book taps a button and returns the TripRecord the server added, which the test then watches
 * as the server changes it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using BookingServer;
using Shared.Business.Storage;
using Shared.Connect.Constant;
using Shared.Connect.Tcp.Writer;
using Xunit;

namespace PrideZo.Tests
{
    public class TripTests
    {
        /// <summary>
        /// The notice shown when the cancel page is sent without a reason.
        /// </summary>
        const string NoReason = "Quý khách vui lòng nhập lý do hủy cuốc";

        static ServerData Data => ThisMachine.BookingServer.Data;

        [Fact]
        public void ABookedTripShowsItsDriverThenEndsOnTheRatingTheServerKeeps()
        {
            var phone = Phone.SignedIn();
            phone.Tap("Đặt xe nhanh");
            phone.WaitFor("Xác nhận điểm đón");
            phone.Tap("Xác nhận điểm đón");

            phone.WaitFor("đang trên đường đến đón bạn");
            // The trip just booked is the server's last.
            var trip = ThisMachine.BookingServer.Data.Trips.Last();
            Assert.Contains($"Label \"{trip.Driver.Name}\"", phone.Screen);
            Assert.Contains($"Label \"{trip.Driver.Plate}\"", phone.Screen);

            // Up to 30 seconds for the trip to end and the rating page to show.
            phone.WaitFor("Đánh giá lái xe", 30);
            phone.Tap("Button \"☆\"");
            phone.Tap("GỬI");
            Assert.Contains("Gửi đánh giá thành công", phone.WaitFor("toast"));
            // The server's record holds the rating once it arrives.
            phone.WaitUntil(() => trip.Rating == 1);
            // The home that comes back shows neither the trip's pickup nor its car.
            Assert.DoesNotContain("Pin ", phone.WaitFor("Đặt xe nhanh"));
        }

        [Fact]
        public void TheConfirmStepBooksBothStopsAtTheAppsPriceAndTheCarViewShowsTheDriverToCall()
        {
            var phone = ReadyToBook();
            ToTheConfirmStep(phone);
            // This label opens the search for a second stop, which is booked as Dst2Address.
            phone.Tap("Label \"\uF067\"");
            ChooseDestination(phone, "Văn Miếu", "Văn Miếu - Quốc Tử Giám");
            phone.WaitFor("58 Quốc Tử Giám");

            // Booking with "Trả tiền theo APP" makes a fixed-price-app trip with both stops.
            var trip = Book(phone, "Trả tiền theo APP");
            Assert.Equal((int)BookTripType.FIXED_PRICE_APP, trip.Booking.BookTripType);
            Assert.Equal("58 Quốc Tử Giám, Đống Đa, Hà Nội", trip.Booking.Dst2Address);
            phone.WaitFor("Gọi lái xe");
            foreach (var shown in new[] { trip.Driver.Name, trip.Driver.VehicleName, trip.Driver.Plate, "1 Tràng Tiền", "58 Quốc Tử Giám" })
                Assert.Contains(shown, phone.Screen);
            // The call button returns the dial intent for the driver's phone.
            Assert.Contains($"DIAL tel:{trip.Driver.Phone}", phone.Tap("Gọi lái xe"));

            // The second stop is changed to Đồng Xuân and then removed with the label beside it,
            // which leaves no Đồng Xuân on screen.
            phone.Tap("Label \"58 Quốc Tử Giám");
            ChooseDestination(phone, "Đồng Xuân", "Chợ Đồng Xuân");
            phone.WaitFor("Label \"Đồng Xuân, Hoàn Kiếm, Hà Nội\"");
            phone.Tap("Label \"\uF00D\"");
            Assert.DoesNotContain("Đồng Xuân", phone.Screen);
            phone.WaitFor("Đánh giá lái xe", 30);
        }

        [Fact]
        public void WithoutTheV3OptionsTheG7ConfirmStepBooksWithThePaymentMethodChosen()
        {
            // Each config's value is kept by its object and written back in finally, whatever the
            // test changes.
            var kept = Data.Configs.ToDictionary(config => config, config => config.Value);
            try
            {
                Data.Configs.Single(config => config.Key == "MODULE_ADD_DST_ADDRESS").Value = "false";
                // With the add-stop module off and the fix-price and other-book options off, the
                // confirm step has no "Trả tiền theo APP" and books with the payment method
                // picked.
                Data.Configs.Single(config => config.Key == "CONFIRM_CONFIG").Value = "{\"isFixPrice\":false,\"isOtherBook\":false}";
                var phone = ReadyToBook();
                ToTheConfirmStep(phone);
                Assert.DoesNotContain("Trả tiền theo APP", phone.Screen);
                phone.Tap("Phương thức thanh toán");
                phone.Tap("Row \"Thẻ thành viên PrideZo\"");

                var trip = Book(phone, "\"Đặt xe\"");
                Assert.Equal((int)PaymentAppId.InternalCard, trip.Booking.PaymentMethod);
                // The single destination is the address of the place chosen in ToTheConfirmStep.
                Assert.Equal("1 Tràng Tiền, Hoàn Kiếm, Hà Nội", trip.Booking.DstAddress);
                phone.WaitFor("Đánh giá lái xe", 30);
            }
            finally
            {
                foreach (var config in kept)
                    config.Key.Value = config.Value;
            }
        }

        [Fact]
        public void ATripCancelledAtTheAppsPriceIsBookedAgainAtTheNormalOne()
        {
            var phone = ReadyToBook();
            ToTheConfirmStep(phone);
            var first = Book(phone, "Trả tiền theo APP");
            Assert.Equal((int)BookTripType.FIXED_PRICE_APP, first.Booking.BookTripType);
            // Cancel waits for the confirm step's fare label, and booking there again gives a
            // normal trip.
            Cancel(phone, "Tôi đặt nhầm");

            var again = Book(phone, "\"Đặt xe\"");
            Assert.Equal((int)BookTripType.Normal, again.Booking.BookTripType);
            Cancel(phone, "Tôi đặt nhầm");
        }

        [Fact]
        public void ACancelledTripReachesTheServerWithTheReasonChosen()
        {
            var phone = ReadyToBook();
            var trip = FastBook(phone);
            phone.WaitFor("Gọi lái xe");
            phone.Tap("Hủy đặt xe");
            phone.WaitFor("Row \"Tôi đặt nhầm\"");
            phone.Tap("Row \"Tôi đặt nhầm\"");
            Assert.Contains("Row \"✓ | Tôi đặt nhầm\"", phone.Screen);

            // Sending shows the processing notice; the server then records the cancelled state,
            // reason id 5 and the reason's text.
            Assert.Contains("Hệ thống đang xử lý hủy cuốc", phone.Tap("Button \"Hủy đặt xe\""));
            phone.WaitUntil(() => trip.State == TripState.Cancelled);
            Assert.Equal((5, "Tôi đặt nhầm"), (trip.CancelReasonId, trip.CancelReason));
            phone.WaitFor("Mức cước tham khảo");
        }

        [Fact]
        public void ACancelNeedsOneReasonAndATypedOneTakesThePlaceOfTheListedOnes()
        {
            var phone = ReadyToBook();
            var trip = FastBook(phone);
            phone.WaitFor("Gọi lái xe");
            phone.Tap("Hủy đặt xe");
            phone.WaitFor("Row \"Tài xế đến quá lâu\"");
            // Sending with no reason chosen is refused with the no-reason notice.
            Assert.Contains(NoReason, phone.Tap("Button \"Hủy đặt xe\""));
            phone.Tap("Row \"Tài xế đến quá lâu\"");
            // Tapping the checked row clears it, so the next send is refused again.
            phone.Tap("Row \"✓ | Tài xế đến quá lâu\"");
            Assert.Contains(NoReason, phone.Tap("Button \"Hủy đặt xe\""));

            phone.Tap("Row \"Tôi đã có xe khác\"");
            phone.Tap("Nhập lý do hủy cuốc");
            phone.Type("Editor", "Xe đón nhầm chỗ");
            phone.Tap("Đồng ý");
            // A typed reason clears the listed one chosen and reaches the server with reason id 0.
            Assert.DoesNotContain("✓ | Tôi đã có xe khác", phone.Screen);
            phone.Tap("Button \"Hủy đặt xe\"");
            phone.WaitUntil(() => trip.State == TripState.Cancelled);
            Assert.Equal((0, "Xe đón nhầm chỗ"), (trip.CancelReasonId, trip.CancelReason));
            phone.WaitFor("Mức cước tham khảo");
        }

        [Fact]
        public void WhenTheServerGivesNoReasonsTheCancelPageKeepsTheLastOnes()
        {
            var phone = ReadyToBook();
            var trip = FastBook(phone);
            phone.WaitFor("Gọi lái xe");
            phone.Tap("Hủy đặt xe");
            phone.WaitFor("Row \"Tôi đặt nhầm\"");
            // The page is closed once its reasons have loaded, then the half second before the
            // next tap is waited out.
            phone.Do("back");
            phone.Do("wait 0.5");

            var reasons = Data.Booking.CancelReasons;
            // The server gives no reasons while the page reopens. The rows loaded before still
            // show, and one of them cancels with its id 5.
            Data.Booking.CancelReasons = new List<CancelReasonRecord>();
            try
            {
                phone.Tap("Hủy đặt xe");
                phone.WaitFor("Row \"Tôi đặt nhầm\"");
            }
            finally
            {
                Data.Booking.CancelReasons = reasons;
            }
            phone.Tap("Row \"Tôi đặt nhầm\"");
            phone.Tap("Button \"Hủy đặt xe\"");
            phone.WaitUntil(() => trip.State == TripState.Cancelled && trip.CancelReasonId == 5);
            phone.WaitFor("Mức cước tham khảo");
        }

        [Fact]
        public void TheRatingNeedsAStarAndReachesTheServerWithTheRidersNote()
        {
            var phone = ReadyToBook();
            var trip = FastBook(phone);
            phone.WaitFor("Đánh giá lái xe", 30);
            // With no star given, sending is refused with a notice.
            Assert.Contains("Bạn vui lòng đánh giá trước khi gửi.", phone.Tap("GỬI"));

            phone.Tap("Thông tin góp ý thêm");
            phone.Type("Editor", "Xe sạch, tài xế vui vẻ");
            phone.Tap("Đồng ý");
            // Each tap fills the first empty star, so four taps give four stars, labelled "Tốt".
            for (var star = 1; star <= 4; star++)
                phone.Tap("Button \"☆\"");
            Assert.Contains("Label \"Tốt\"", phone.Screen);
            phone.Do("wait 0.5");
            Assert.Contains("Gửi đánh giá thành công", phone.Tap("GỬI"));
            phone.WaitUntil(() => trip.Rating == 4);
            Assert.Equal("Xe sạch, tài xế vui vẻ", trip.RatingContent);
        }

        [Fact]
        public void NoCarNearThePickupShowsTheNoticeThatRetriesTheTripOrCallsTheCompany()
        {
            var phone = ReadyToBook();
            phone.Tap("Đặt xe nhanh");
            phone.WaitFor("Xác nhận điểm đón");
            // The pickup is moved to Nội Bài, where the server finds no car.
            phone.Do("map 21.2187 105.8042");
            phone.WaitFor("Sân bay Quốc tế Nội Bài");

            var trip = Book(phone, "Xác nhận điểm đón");
            phone.WaitFor("NoCarPopup");
            // The server has marked the trip NoCar by the time the popup shows.
            Assert.Equal(TripState.NoCar, trip.State);
            Assert.Contains("Không có xe nào gần điểm đón", phone.Screen);

            // The retry books a new trip for the same phone and pickup, which also finds no car.
            var again = Book(phone, "Button \"Thử lại\"");
            Assert.Equal((trip.Booking.Phone, trip.Booking.SrcLat, trip.Booking.SrcLng), (again.Booking.Phone, again.Booking.SrcLat, again.Booking.SrcLng));
            phone.WaitUntil(() => again.State == TripState.NoCar);
            phone.WaitFor("NoCarPopup");
            // The popup's call button dials the phone of the trip's company as the server holds
            // it.
            Assert.Contains($"DIAL tel:{Data.Companies.Single(c => c.CompanyKey == trip.CompanyKey).Phone}", phone.Tap("Gọi hãng"));
        }

        [Fact]
        public void ARiderFartherThan200MetresFromTheCarIsAskedAndAWrongCarBringsAnother()
        {
            var phone = ReadyToBook();
            var trip = FastBook(phone);
            phone.WaitFor("Gọi lái xe");
            var first = trip.Driver;
            try
            {
                // At 250 metres, beyond 200, the pairing dialog comes up naming the car's plate.
                MoveRider(phone, trip, 250);
                phone.WaitFor("popup PairDialog", 15);
                Assert.Contains($"Bạn đã lên đúng xe {first.Plate} hay chưa?", phone.Screen);

                // Answering no reports a wrong car, and the server sends another driver.
                Assert.Contains("Đang thông báo nhầm xe cho trung tâm", phone.Tap("HỦY"));
                phone.WaitUntil(() => trip.Driver != first);
                phone.WaitFor($"Label \"{trip.Driver.Name}\"");
                // At 150 metres, within 200, no dialog comes and the pickup notice shows.
                MoveRider(phone, trip, 150);
                phone.WaitFor("Lái xe thông báo đã đón bạn", 15);
                Assert.DoesNotContain("PairDialog", phone.Screen);
                phone.WaitFor("Đánh giá lái xe", 15);
            }
            finally
            {
                // The device goes back to where it starts, as the other tests expect.
                phone.Do("gps " + BookingTests.Hanoi);
            }
        }

        [Fact]
        public void TheOperatorSendsAnotherCarTheDriverCancelsOrTheCarIsLost()
        {
            var phone = ReadyToBook();
            var trip = FastBook(phone);
            phone.WaitFor("Gọi lái xe");
            // Every driver the trip has had, so that a new one can be told apart from them.
            var drivers = new List<DriverRecord> { trip.Driver };

            // Operator events reach the server over HTTP and change the trip; the phone shows what
            // follows.
            Operate(trip, "redispatch");
            phone.WaitFor($"Taxi {trip.Driver.Plate} đang điều xe đến đón bạn");
            phone.WaitFor($"Label \"{trip.Driver.Name}\"");
            drivers.Add(trip.Driver);

            Operate(trip, "driver-cancel");
            phone.WaitFor("Hãng đang điều xe khác đến đón bạn");
            phone.WaitUntil(() => trip.Driver != null && !drivers.Contains(trip.Driver));
            phone.WaitFor($"Label \"{trip.Driver.Name}\"");

            var lost = trip.Driver.Plate;
            Operate(trip, "driver-lost");
            phone.WaitFor("Bạn có muốn đặt lại một xe khác không?");
            var before = Data.Trips.Count;
            // The retried trip's search shows no car of the lost trip.
            Assert.DoesNotContain($"Pin \"{lost}\"", phone.Tap("ĐỒNG Ý"));
            // Accepting books a new trip at the same pickup, which becomes the server's next one.
            phone.WaitUntil(() => Data.Trips.Count > before);
            var again = Data.Trips[before];
            Assert.Equal(trip.Booking.SrcAddress, again.Booking.SrcAddress);
            phone.WaitFor("Gọi lái xe");
            Operate(again, "driver-lost");
            phone.WaitFor("Bạn có muốn đặt lại một xe khác không?");
            var trips = Data.Trips.Count;
            // Declining books nothing more and returns to the fare step.
            phone.Tap("HỦY");
            phone.WaitFor("Mức cước tham khảo");
            Assert.Equal(trips, Data.Trips.Count);
        }

        [Fact]
        public void TheHistoryListsAFinishedTripWhoseBookAgainOpensTheConfirmStepOfItsRouteWithItsFare()
        {
            var phone = Phone.SignedIn();
            phone.Tap("Tài khoản");
            phone.WaitFor("AccountDetailOfG7Page");
            phone.Tap("Lịch sử đặt xe");
            // The history stays empty until the server holds a finished trip for this user.
            phone.WaitFor("Bạn chưa có lịch sử chuyến đi");
            phone.Do("back");
            // A done trip with a driver, added straight to the server's data for the signed-in
            // user; its 31000 shows in the list as 31.000đ.
            var trip = Data.AddTrip(new ClientBookingProperty
            {
                CustomerId = SessionStore.User.Id,
                SrcAddress = "120 Lê Duẩn, Hoàn Kiếm, Hà Nội", SrcLat = 21.0245, SrcLng = 105.8412,
                DstAddress = "Đồng Xuân, Hoàn Kiếm, Hà Nội", DstLat = 21.0381, DstLng = 105.8497
            }, 1, 31000);
            trip.Driver = Data.Fleet.Drivers[0];
            trip.State = TripState.Done;

            phone.Tap("Lịch sử đặt xe");
            phone.WaitFor($"Từ: 120 Lê Duẩn, Hoàn Kiếm, Hà Nội | Đến: Đồng Xuân, Hoàn Kiếm, Hà Nội | Số hiệu xe: {trip.Driver.Plate} | 31.000đ | Đặt lại");
            phone.Tap("Label \"Đặt lại\"");
            // Book again opens the confirm step for the trip's two addresses, with the fare range
            // 23k - 28k.
            Assert.Contains("Label \"Mức cước tham khảo\"", phone.WaitFor("Label \"23k - 28k\""));
            Assert.Contains("Label \"120 Lê Duẩn, Hoàn Kiếm, Hà Nội\"", phone.Screen);
            Assert.Contains("Label \"Đồng Xuân, Hoàn Kiếm, Hà Nội\"", phone.Screen);
        }

        /// <summary>
        /// A signed-in phone once every trip of the server is over: the cars are free again, and no
        /// event of an earlier test's trip reaches this phone.
        /// </summary>
        internal static Phone ReadyToBook()
        {
            // Polls every 100 ms while any server trip is not over, for at most 300 polls (about
            // 30 seconds), then signs in regardless.
            for (var waited = 0; Data.Trips.Any(trip => !trip.IsOver) && waited < 300; waited++)
                Thread.Sleep(100);
            return Phone.SignedIn();
        }

        /// <summary>Taps what books and returns the trip that the server keeps for it.</summary>
        internal static TripRecord Book(Phone phone, string button)
        {
            // Trips are appended, so the count before the tap is the index of the trip the tap
            // adds. With 3 trips, for example, the new one is Data.Trips[3].
            var before = Data.Trips.Count;
            phone.Tap(button);
            phone.WaitUntil(() => Data.Trips.Count > before);
            return Data.Trips[before];
        }

        internal static TripRecord FastBook(Phone phone)
        {
            phone.Tap("Đặt xe nhanh");
            phone.WaitFor("Xác nhận điểm đón");
            return Book(phone, "Xác nhận điểm đón");
        }

        /// <summary>From the home: Nhà hát Lớn as the destination, the pickup confirmed, then the confirm step.</summary>
        static void ToTheConfirmStep(Phone phone)
        {
            phone.Tap("Quý khách muốn tới đâu?");
            ChooseDestination(phone, "Nhà hát", "Nhà hát Lớn Hà Nội");
            phone.WaitFor("Xác nhận điểm đón");
            phone.Tap("Xác nhận điểm đón");
            phone.WaitFor("Mức cước tham khảo");
        }

        /// <summary>Searches the destination page for the text and takes the place found.</summary>
        internal static void ChooseDestination(Phone phone, string text, string place)
        {
            const string field = "(Chọn điểm đến)";
            phone.WaitFor(field);
            phone.Type(field, text);
            // Enter goes to the entry's id, read from its screen line: "[12] Entry ... (Chọn điểm
            // đến)" gives "enter 12".
            phone.Do("enter " + Regex.Match(phone.Screen, @"^\[(\d+)\] Entry .*" + Regex.Escape(field), RegexOptions.Multiline).Groups[1].Value);
            phone.WaitFor(place);
            // The row's text starts with the place; there is no closing quote, so a longer row
            // text also matches.
            phone.Tap("Row \"" + place);
        }

        static void Cancel(Phone phone, string reason)
        {
            // Ends back on the fare step once the cancel is done.
            phone.WaitFor("Hủy đặt xe");
            phone.Tap("Hủy đặt xe");
            phone.WaitFor($"Row \"{reason}\"");
            phone.Tap($"Row \"{reason}\"");
            phone.Tap("Button \"Hủy đặt xe\"");
            phone.WaitFor("Mức cước tham khảo");
        }

        /// <summary>The device's GPS puts the rider this far north of the trip's pickup.</summary>
        static void MoveRider(Phone phone, TripRecord trip, double metres) =>
            phone.Do(string.Create(CultureInfo.InvariantCulture, $"gps {trip.Booking.SrcLat + metres / 111320} {trip.Booking.SrcLng}"));

        static void Operate(TripRecord trip, string action)
        {
            using var http = new HttpClient();
            // Posts to the server's operator route for the trip and action; a non-success status
            // throws and fails the test.
            http.PostAsync($"{Server.HttpUrl}/operator/trips/{trip.Id}/{action}", null).Result.EnsureSuccessStatusCode();
        }
    }
}
