/*
 * Drives a signed-in phone through the booking flow by tapping and typing against the text of its
 * screen dump. Alongside, it reads and changes the in-process booking server's data to set up
 * cases and to check what the app sent. The helpers chain together: WhereToGo opens the
 * destination search and lands on the pickup page, ConfirmPickup moves on to the confirm step and
 * waits for its fare, and AtConfirm runs both after sign-in. Booked polls the server for the
 * customer's newest trip, and Config swaps one server config value for the span of a using block.
 * Every test that gets a trip onto the server ends with RideToTheEnd.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Connect.Controller.BaseRequest;
using Xunit;

namespace PrideZo.Tests
{
    /// <summary>The booking home, the pickup confirmation and the confirm step of the G7 edition.</summary>
    public class BookingTests
    {
        /// <summary>
        /// Position given to the map or the device GPS when the pickup should be at the starting
        /// place; the test that moves the GPS elsewhere sets it back to this value.
        /// </summary>
        internal const string Hanoi = "21.0285 105.8542";

        /// <summary>From the home: "where to go", a place found by its name, up to the pickup page.</summary>
        static void WhereToGo(Phone phone, string place)
        {
            phone.Tap("Quý khách muốn tới đâu?");
            phone.Type("Chọn điểm đến", place);
            // Typing only starts the search, so the result row is awaited before it is tapped; the
            // Row prefix picks the result rather than the typed entry holding the same text.
            phone.WaitFor($"Row \"{place}");
            phone.Tap($"Row \"{place}");
            // Picking a result opens the pickup page; callers rely on this wait before they move
            // the map or confirm.
            phone.WaitFor("Xác nhận điểm đón");
        }

        /// <summary>The pickup as the page offers it, then the confirm step with its fare.</summary>
        static void ConfirmPickup(Phone phone)
        {
            // The Label prefix narrows the tap to the button, not to other screen lines holding
            // the same words that WhereToGo waited for.
            phone.Tap("Label \"Xác nhận điểm đón\"");
            // This caption appears once the confirm step has priced the route, so callers can read
            // fares right after.
            phone.WaitFor("Mức cước tham khảo");
        }

        /// <summary>A signed-in phone on the confirm step of a trip from Hồ Hoàn Kiếm to the place.</summary>
        static Phone AtConfirm(string place = "Văn Miếu - Quốc Tử Giám")
        {
            // Sign-in, destination search and pickup confirmation run in this order, and each step
            // waits for the next page before returning.
            var phone = Phone.SignedIn();
            WhereToGo(phone, place);
            ConfirmPickup(phone);
            return phone;
        }

        /// <summary>The trip this phone's customer booked last, as the server keeps it.</summary>
        static Shared.Connect.Tcp.Writer.ClientBookingProperty Booked(Phone phone)
        {
            // The booking reaches the server after the tap returns, so the trip list is polled
            // until a trip under the customer's phone number exists; tests that expect no booking
            // check Trips directly instead.
            phone.WaitUntil(() => ThisMachine.BookingServer.Data.Trips.Any(trip => trip.Booking.Phone == SessionStore.User.Phone));
            // Last takes the most recently added matching trip, so an earlier trip of the same
            // customer cannot stand in for the new one.
            return ThisMachine.BookingServer.Data.Trips.Last(trip => trip.Booking.Phone == SessionStore.User.Phone).Booking;
        }

        /// <summary>The trip goes on to its end, so that no event of it reaches the phones of the next tests.</summary>
        static void RideToTheEnd(Phone phone) => phone.WaitFor("Đánh giá lái xe", 40);

        /// <summary>The server's config value for the phones started inside; the old one comes back at the end.</summary>
        sealed class Config : IDisposable
        {
            /// <summary>
            /// Taken once at construction, so Dispose writes back to the same data object the value
            /// was read from.
            /// </summary>
            readonly BookingServer.ServerData _data = ThisMachine.BookingServer.Data;
            readonly string _key, _old;

            public Config(string key, string value)
            {
                _key = key;
                // Single throws when the key is missing or present twice, so a wrong key fails the
                // test before anything is changed.
                _old = _data.Configs.Single(config => config.Key == key).Value;
                _data.Configs.Single(config => config.Key == key).Value = value;
            }

            /// <summary>
            /// Restores the saved value; two nested usings restore in reverse order, which matters
            /// only if both touch the same key.
            /// </summary>
            public void Dispose() => _data.Configs.Single(config => config.Key == _key).Value = _old;
        }

        [Fact]
        public void AHomeTileSavesItsPlaceOnTheServerAndBooksToIt()
        {
            var phone = Phone.SignedIn();
            phone.Tap("Nhà riêng | Thêm địa chỉ");
            phone.WaitFor("Lưu điểm");
            // The map command moves the map to the given position, and the wait holds until the
            // page shows the address the server names there.
            phone.Do("map 20.9953 105.8677");
            phone.WaitFor("458 Minh Khai");
            phone.Tap("Lưu điểm");
            // WaitFor returns the text it found, here the toast line, so the message can be
            // asserted on.
            Assert.Contains("Lưu điểm thành công", phone.WaitFor("toast"));
            // The save reaches the server asynchronously, so the favorites are polled; the
            // latitude is compared within 1e-4 rather than exactly.
            phone.WaitUntil(() => ThisMachine.BookingServer.Data.Favorites.TryGetValue(SessionStore.User.Id, out var saved)
                && saved.Any(place => place.AddressType == FavoriteAddressType.Home && Math.Abs(place.Lat - 20.9953) < 1e-4));

            // After saving, the app goes straight to the pickup page with the saved place as
            // destination, so no search is needed.
            phone.WaitFor("Xác nhận điểm đón");
            ConfirmPickup(phone);
            phone.WaitFor("57k - 68k");
            Assert.Contains("458 Minh Khai, Hai Bà Trưng, Hà Nội", phone.Screen);

            // Back on the home, the tile now shows the saved address, and tapping it books there
            // again without the add step.
            phone.Do("back");
            phone.WaitFor("Nhà riêng | 458 Minh Khai, Hai Bà Trưng, Hà Nội");
            phone.Tap("Nhà riêng | 458 Minh Khai");
            phone.WaitFor("Xác nhận điểm đón");
            ConfirmPickup(phone);
            phone.WaitFor("57k - 68k");
        }

        [Fact]
        public void TheHomeRefusesADestinationAtThePickupAndItsFastBookHasNone()
        {
            var phone = Phone.SignedIn();
            phone.Tap("Cơ quan | Thêm địa chỉ");
            phone.WaitFor("Lưu điểm");
            // Saving a work place at the pickup's own position is refused with the same-route
            // error, and no destination is left in the session.
            phone.Do("map " + Hanoi);
            phone.WaitFor("Đinh Tiên Hoàng");
            phone.Tap("Lưu điểm");
            phone.WaitFor(Strings.ErrorSameRoute);
            phone.WaitFor("Quý khách muốn tới đâu?");
            Assert.False(SessionStore.ActiveBooked.IsValidDstAddress());

            // Fast book skips the destination, so the booking sent carries only the pickup: DstLat
            // stays 0 and the trip type is Hi.
            phone.Tap("Đặt xe nhanh");
            phone.WaitFor("Xác nhận điểm đón");
            // The label is tapped directly rather than through ConfirmPickup, and the next line
            // already finds a trip on the server.
            phone.Tap("Label \"Xác nhận điểm đón\"");
            var booked = Booked(phone);
            Assert.Equal("Đinh Tiên Hoàng, Hoàn Kiếm, Hà Nội", booked.SrcAddress);
            Assert.Equal(0, booked.DstLat);
            Assert.Equal((int)Shared.Connect.Constant.BookTripType.Hi, booked.BookTripType);
            RideToTheEnd(phone);
        }

        [Fact]
        public void ARouteBannerTakesItsOwnVehiclesToItsFixedDestination()
        {
            var phone = Phone.SignedIn();
            // The banners in route order: the taxi, then Nội Bài airport.
            var banners = Regex.Matches(phone.Screen, @"^\[(\d+)\] Image File: ic_route_taxi_banner", RegexOptions.Multiline);
            // The tap command takes an item index, so the number captured from the second banner's
            // screen line is passed.
            phone.Do($"tap {banners[1].Groups[1].Value}");
            phone.WaitFor("Xác nhận điểm đón");
            ConfirmPickup(phone);
            // The banner fills in its fixed destination, so the address appears without any
            // search.
            phone.WaitFor("Label \"Sân bay Quốc tế Nội Bài, Phú Minh, Sóc Sơn, Hà Nội\"");
            phone.WaitFor("Xe sân bay 16 chỗ");
            // Only the route's own vehicles are offered, and ", 1 lines" is the map reporting the
            // one route line drawn.
            Assert.Contains("Taxi 7 chỗ", phone.Screen);
            Assert.DoesNotContain("Taxi 4 chỗ", phone.Screen);
            Assert.Contains(", 1 lines", phone.Screen);

            // Back on the home, the route line is gone with the step.
            phone.Do("back");
            Assert.Contains(", 0 lines", phone.WaitFor("Quý khách muốn tới đâu?"));
        }

        [Fact]
        public void TheTaxiBannersConfirmStepHasNoDestinationAndNoPinForOne()
        {
            var phone = Phone.SignedIn();
            var banners = Regex.Matches(phone.Screen, @"^\[(\d+)\] Image File: ic_route_taxi_banner", RegexOptions.Multiline);
            // The first banner leaves the destination empty, so the entry still shows its
            // placeholder after confirming.
            phone.Do($"tap {banners[0].Groups[1].Value}");
            phone.WaitFor("Xác nhận điểm đón");
            ConfirmPickup(phone);
            Assert.Contains("Chọn điểm đến", phone.Screen);
            // A pin at 0,0 would come from a point whose position was never set; none may appear.
            Assert.DoesNotContain("\" at 0,0", phone.Screen);
        }

        [Fact]
        public void TheMyLocationButtonOfThePickupPageMovesThePickupThere()
        {
            var phone = Phone.SignedIn();
            phone.Tap("Đặt xe nhanh");
            phone.WaitFor("Xác nhận điểm đón");
            // Moving the map changes the pickup to another named place; the glyph label tap then
            // brings the pickup back to the device's position, whose place replaces it.
            phone.Do("map 21.0381 105.8497");
            phone.WaitFor("Chợ Đồng Xuân");
            phone.Tap("Label \"\uF601\"");
            phone.WaitFor("Hồ Hoàn Kiếm");
            Assert.DoesNotContain("Chợ Đồng Xuân", phone.Screen);
        }

        [Fact]
        public void WhereNoPickupPointIsNearThePickupConfirmedThereBeforeIsOfferedAndTaken()
        {
            var phone = Phone.SignedIn();
            WhereToGo(phone, "Văn Miếu - Quốc Tử Giám");
            // A position with no named pickup point nearby shows the pinned-position label;
            // confirming it once leaves it as a pickup this customer has used.
            phone.Do("map 21.065 105.82");
            phone.WaitFor("Vị trí ghim");
            ConfirmPickup(phone);
            phone.Do("back");
            phone.WaitFor("Quý khách muốn tới đâu?");

            WhereToGo(phone, "Văn Miếu - Quốc Tử Giám");
            phone.Do("map 21.06502 105.82");
            phone.WaitFor("\uF1DA");
            ConfirmPickup(phone);
            // The booking pin sits at the earlier point, not at 21.06502 where the map was moved.
            Assert.Contains("Pin \"Địa chỉ đặt xe\" at 21.065001,105.82", phone.Screen);
        }

        [Fact]
        public void TheConfirmStepPricesEachVehicleOfTheRouteAsTheServerDoes()
        {
            var phone = AtConfirm();
            phone.WaitFor("Taxi 4 chỗ | \uF05A | 24k - 29k");
            Assert.Contains("Taxi 7 chỗ | \uF05A | 28k - 34k", phone.Screen);
            Assert.Contains("Label \"24k - 29k\"", phone.Screen);
            // No second stop was chosen, so the map has no pin for one.
            Assert.DoesNotContain("\" at 0,0", phone.Screen);

            // Selecting the other vehicle changes the fare label to that vehicle's range.
            phone.Tap("Taxi 7 chỗ");
            phone.WaitFor("Label \"28k - 34k\"");
        }

        [Fact]
        public void TheFreeCarsNearThePickupFollowTheServerOnTheConfirmMapUntilTheStepIsLeft()
        {
            var phone = AtConfirm();
            var drivers = ThisMachine.BookingServer.Data.Fleet.Drivers;
            // A driver counts as shown when a pin with its plate sits at its current position,
            // formatted to at most six decimals as the screen prints it; polling lets the server's
            // moves reach the map.
            phone.WaitUntil(() => drivers.Any(driver => phone.Screen.Contains($"Pin \"{driver.Plate}\" at {driver.Lat:0.######},{driver.Lng:0.######}")));

            // After the step is left, the phone waits before the check so the following has time
            // to stop and the plate pins to clear.
            phone.Do("back");
            phone.Do("wait 4");
            Assert.DoesNotContain(drivers, driver => phone.Screen.Contains($"Pin \"{driver.Plate}\""));
        }

        [Fact]
        public void WithoutItsExtrasTheConfirmStepIsTheG7OneWithTheSameCardsAndTheirPromotionFares()
        {
            // Turning off the extra-destination module and every confirm option gives the plain
            // layout, which adds the seat count to each row and has no book-for-other button.
            using (new Config("MODULE_ADD_DST_ADDRESS", "false"))
            using (new Config("CONFIRM_CONFIG", "{\"isWallet\":false,\"isCheckOffTime\":false,\"isFixPrice\":false,\"isOtherBook\":false}"))
            {
                var phone = AtConfirm();
                phone.WaitFor("Taxi 4 chỗ | 4 chỗ | \uF05A | 24k - 29k");
                Assert.Contains("Taxi 7 chỗ | 7 chỗ | \uF05A | 28k - 34k", phone.Screen);
                Assert.DoesNotContain("Đặt hộ", phone.Screen);

                phone.Tap("Ưu đãi");
                // The code takes 10% off both ends: 24k becomes 21,6k and 29k becomes 26,1k,
                // written with a decimal comma.
                phone.Type("Mã khuyến mại", "GIAM10");
                phone.Tap("Label \"\uF00C\"");
                phone.WaitFor("Taxi 4 chỗ | 4 chỗ | \uF05A | 21,6k - 26,1k");
            }
        }

        [Fact]
        public void TheSamePointTwiceIsNoRoute()
        {
            var phone = Phone.SignedIn();
            // The destination is the pickup's own place, so confirming gives the same-route toast
            // and a fare of 0k.
            WhereToGo(phone, "Hồ Hoàn Kiếm");
            phone.Tap("Label \"Xác nhận điểm đón\"");
            Assert.Contains(Strings.ErrorSameRoute, phone.WaitFor("toast"));
            phone.WaitFor("Label \"0k\"");

            // Booking anyway gets the same toast; Trips is checked directly because Booked would
            // wait for a trip that never comes.
            phone.Tap("Label \"Đặt xe\"");
            Assert.Contains(Strings.ErrorSameRoute, phone.WaitFor("toast"));
            Assert.DoesNotContain(ThisMachine.BookingServer.Data.Trips, trip => trip.Booking.Phone == SessionStore.User.Phone);
        }

        [Fact]
        public void APromotionCodeIsCheckedByTheServerAppliedToTheFareAndTakenOff()
        {
            var phone = AtConfirm();
            phone.WaitFor("Label \"24k - 29k\"");
            phone.Tap("Ưu đãi");
            phone.WaitFor("CHAOBAN");
            Assert.Contains("GIAM10", phone.Screen);
            Assert.DoesNotContain("BANBE50", phone.Screen);
            Assert.DoesNotContain("TET2024", phone.Screen);

            // Applying with the entry empty is refused on the phone with the require-code message.
            phone.Tap("Label \"\uF00C\"");
            Assert.Contains(Strings.DiscountRequireCode, phone.WaitFor("toast"));
            // An unknown code and a code the server limits to other bookings each give a dialog,
            // closed with its button before the next try.
            phone.Type("Mã khuyến mại", "SAIMA");
            phone.Tap("Label \"\uF00C\"");
            phone.WaitFor("Mã khuyến mại SAIMA không hợp lệ");
            phone.Tap("ĐỒNG Ý");
            phone.Type("Mã khuyến mại", "SAIGON15");
            phone.Tap("Label \"\uF00C\"");
            phone.WaitFor("chỉ áp dụng đặt xe cho hãng");
            phone.Tap("ĐỒNG Ý");

            phone.Type("Mã khuyến mại", "GIAM10");
            phone.Tap("Label \"\uF00C\"");
            // An accepted code shows its 10% badge, and the vehicle card lists the discounted
            // range after the plain one.
            phone.WaitFor("Label \"10%\"");
            phone.WaitFor("Label \"21,6k - 26,1k\"");
            phone.WaitFor("Taxi 4 chỗ | \uF05A | 24k - 29k | 21,6k - 26,1k");

            phone.Tap("10%");
            phone.WaitFor("GIAM10");
            phone.Tap("Label \"\uF00D\"");
            phone.WaitFor("Label \"Ưu đãi\"");
            Assert.Contains("Label \"24k - 29k\"", phone.Screen);
            Assert.DoesNotContain("21,6k", phone.Screen);
        }

        [Fact]
        public void APromotionEndedBeforeTheBookingIsTakenOffTheFare()
        {
            var phone = AtConfirm();
            phone.Tap("Ưu đãi");
            phone.Type("Mã khuyến mại", "GIAM10");
            phone.Tap("Label \"\uF00C\"");
            phone.WaitFor("Label \"21,6k - 26,1k\"");
            var promotion = ThisMachine.BookingServer.Data.Promotions.Single(p => p.Code == "GIAM10");
            var end = promotion.End;
            // The end is moved one minute into the past after the code was applied, so it expires
            // between applying and booking; the finally block puts the saved end back for the
            // other tests.
            promotion.End = DateTimeOffset.Now.AddMinutes(-1);
            try
            {
                phone.Tap("Label \"Đặt xe\"");
                // Booking shows a dialog instead of a trip; once it is closed, the code is gone
                // and the plain fare is back.
                phone.WaitFor("popup UnitDialog");
                phone.Tap("ĐỒNG Ý");
                Assert.Contains("Label \"24k - 29k\"", phone.WaitFor("Label \"Ưu đãi\""));
                Assert.DoesNotContain(ThisMachine.BookingServer.Data.Trips, trip => trip.Booking.Phone == SessionStore.User.Phone);
            }
            finally
            {
                promotion.End = end;
            }
        }

        [Fact]
        public void BookingForAnotherPersonChecksThePhoneAndTheServersCardPermission()
        {
            var phone = AtConfirm();
            // The server's book-for-other data gets a disabled entry for this customer's phone
            // before the form is opened.
            ThisMachine.BookingServer.Data.Account.BookForOther.Phones.Add(new BookingServer.BookForOtherPhone { Phone = SessionStore.User.Phone, Enable = false });
            phone.Tap("Đặt hộ");
            phone.WaitFor("Nhập SĐT người đi");
            // The form checks an empty phone and then a too short one, each with its own toast,
            // before anything is sent.
            phone.Tap("Label \"Đồng ý\"");
            Assert.Contains(Strings.UserRegisterPhoneEmpty, phone.WaitFor("toast"));
            phone.Type("Nhập SĐT người đi", "123");
            phone.Tap("Label \"Đồng ý\"");
            Assert.Contains(Strings.AccountsPatternPhone, phone.WaitFor("toast"));

            phone.Type("Nhập SĐT người đi", "0983000222");
            phone.Type("Nhập tên người đi", "Hoa");
            // With card payment chosen, the summary mentions the card, and after confirming, the
            // server's card refusal is shown.
            phone.Tap("Thanh toán bằng thẻ");
            phone.Tap("Label \"Đồng ý\"");
            phone.WaitFor("0983000222, thanh toán qua thẻ");
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor(Strings.CardDoesNotAllowBookForOther);
            phone.Tap("ĐỒNG Ý");

            // The form is sent again unchanged and now reads as rider-paid, so the refusal cleared
            // the card option; the session keeps the other person's phone with IsPayWithCard
            // false.
            phone.Tap("Label \"Đồng ý\"");
            phone.WaitFor("0983000222, khách tự thanh toán");
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor("Label \"Hoa\"");
            Assert.Equal("0983000222", SessionStore.ActiveBooked.OtherUser.Phone);
            Assert.False(SessionStore.ActiveBooked.OtherUser.IsPayWithCard);
        }

        [Fact]
        public void ThePickupIsChosenAmongTheAddressesNearItWithANoteForTheDriver()
        {
            var phone = Phone.SignedIn();
            WhereToGo(phone, "Văn Miếu - Quốc Tử Giám");
            // The page offers addresses near the pickup, including the device's own place with its
            // street.
            Assert.Contains("Hồ Hoàn Kiếm | Đinh Tiên Hoàng, Hoàn Kiếm, Hà Nội", phone.Screen);
            // Picking another listed place and saving a note shows the note on the page before the
            // pickup is confirmed.
            phone.Tap("Nhà hát Lớn Hà Nội");
            phone.Tap("Ghi chú cho tài xế");
            phone.Type("Editor", "Cổng chính");
            phone.Tap("Lưu");
            phone.WaitFor("Label \"Cổng chính\"");
            ConfirmPickup(phone);
            phone.WaitFor("Label \"1 Tràng Tiền, Hoàn Kiếm, Hà Nội\"");
            // The precision of 4 rounds both values to four decimals, so 21.0245 must match the
            // chosen place's stored latitude.
            Assert.Equal(21.0245, SessionStore.ActiveBooked.SrcAddress.Lat, 4);
            Assert.Equal("Cổng chính", SessionStore.ActiveBooked.Comment);
        }

        [Fact]
        public void ThePickupConfirmedStaysTheTripsWhenTheDeviceTellsItsPositionLater()
        {
            // The first confirmed pickup sits at the destination of this throwaway trip; going
            // back and searching again gives the trip that is actually booked.
            var phone = AtConfirm("Hồ Hoàn Kiếm");
            phone.Do("back");
            WhereToGo(phone, "Văn Miếu - Quốc Tử Giám");
            ConfirmPickup(phone);

            // The device's last position is now old, so booking asks it again.
            phone.Do("wait 61");
            phone.Tap("Label \"Đặt xe\"");
            // The booked trip keeps the confirmed pickup's address, not one taken from the fresh
            // device position.
            Assert.Equal("Đinh Tiên Hoàng, Hoàn Kiếm, Hà Nội", Booked(phone).SrcAddress);
            RideToTheEnd(phone);
        }

        [Fact]
        public void ThePickupPageFollowsTheMapAndItsBackKeyDropsTheTrip()
        {
            var phone = Phone.SignedIn();
            WhereToGo(phone, "Văn Miếu - Quốc Tử Giám");
            phone.Do("map 21.0381 105.8497");
            // The pickup follows the map, and the place shown first is no longer on screen.
            phone.WaitFor("Chợ Đồng Xuân | Đồng Xuân, Hoàn Kiếm, Hà Nội");
            Assert.DoesNotContain("Hồ Hoàn Kiếm", phone.Screen);
            // A position with no named place gives the pinned-point label with the generic pickup
            // caption.
            phone.Do("map 21.1 105.95");
            phone.WaitFor($"{Strings.PinPoint} | {Strings.PickupPoint}\"");

            // Back from the pickup page clears the destination, as the session then shows.
            phone.Do("back");
            phone.WaitFor("Quý khách muốn tới đâu?");
            Assert.False(SessionStore.ActiveBooked.IsValidDstAddress());
        }

        [Fact]
        public void TheConfigCanConfirmThePickupOnASinglePointThatTheServerNames()
        {
            // With IsMultiplePoint false, the one-point variant of the pickup page opens, and its
            // page name shows in the screen dump.
            using (new Config("CONFIRM_PICKUP_CONFIG", "{\"IsMultiplePoint\":false}"))
            {
                var phone = Phone.SignedIn();
                WhereToGo(phone, "Văn Miếu - Quốc Tử Giám");
                Assert.Contains("ConfirmSourceAddress1PointPage", phone.Screen);
                phone.WaitFor("Label \"Đinh Tiên Hoàng, Hoàn Kiếm, Hà Nội\"");
                phone.Do("map 21.0381 105.8497");
                phone.WaitFor("Label \"Đồng Xuân, Hoàn Kiếm, Hà Nội\"");
                phone.Do("map 21.1 105.95");
                phone.WaitFor($"Label \"{Strings.PickupPoint}\"");

                ConfirmPickup(phone);
                phone.WaitFor($"Label \"{Strings.PickupPoint}\"");
                // Confirming keeps the unnamed point, so the session's pickup latitude is 21.1 to
                // four decimals.
                Assert.Equal(21.1, SessionStore.ActiveBooked.SrcAddress.Lat, 4);
            }
        }

        [Fact]
        public void APaymentCardTheAccountHasNotLinkedGivesWayToCashOnlyIfTheCustomerAgrees()
        {
            var phone = AtConfirm();
            phone.Tap("Phương thức thanh toán");
            // The method list shows cash and the cards the server offers for this account; the
            // other card's issuer must not be listed.
            phone.WaitFor("Row \"Thẻ VIB");
            Assert.Contains("Row \"Tiền mặt", phone.Screen);
            Assert.DoesNotContain("Techcombank", phone.Screen);
            phone.Tap("Row \"Thẻ VIB");
            phone.WaitFor("Label \"Thẻ VIB\"");

            // Booking for another person with card payment replaces the chosen card with the
            // generic card method label.
            phone.Tap("Đặt hộ");
            phone.Type("Nhập SĐT người đi", "0983000222");
            phone.Tap("Label \"Đồng ý\"");
            phone.WaitFor("0983000222, thanh toán qua thẻ");
            phone.Tap("ĐỒNG Ý");
            phone.WaitFor($"Label \"{Strings.PaymentMethodCardG7}\"");

            // Each booking tap asks whether to go on with cash; closing the question books
            // nothing, so the next tap asks again.
            phone.Tap("Label \"Đặt xe\"");
            phone.WaitFor("Tiếp tục đặt với phương thức thanh toán tiền mặt?");
            phone.Tap("ĐÓNG");
            phone.Tap("Label \"Đặt xe\"");
            phone.WaitFor("Tiếp tục đặt với phương thức thanh toán tiền mặt?");
            Assert.DoesNotContain(ThisMachine.BookingServer.Data.Trips, trip => trip.Booking.Phone == SessionStore.User.Phone);
            phone.Tap("TIẾP TỤC");
            var booked = Booked(phone);
            // Going on books with PaymentMethod 0 and keeps the other person's phone on the trip.
            Assert.Equal(0, booked.PaymentMethod);
            Assert.Equal("0983000222", booked.OtherPhone);
            RideToTheEnd(phone);
        }

        [Fact]
        public void APickupWithoutAnAddressIsNotBooked()
        {
            var phone = Phone.SignedIn();
            try
            {
                // The phone starts again far from every place the server can name.
                phone.Do("gps 21.1 105.95");
                // A new Phone on the same data folder starts the app again with what the first one
                // stored, and it has to get past the news before reaching the booking home.
                phone = new Phone(phone.DataFolder);
                phone.CloseNews();
                phone.WaitFor("BookingPageOfG7");
                WhereToGo(phone, "Văn Miếu - Quốc Tử Giám");
                phone.Do("map 21.0288 105.8525");
                phone.WaitFor("Hồ Hoàn Kiếm | Đinh Tiên Hoàng");
                ConfirmPickup(phone);
                // Moving the pickup to the device's position, where no place is named, leaves it
                // without an address; booking then stops on the phone with the empty-pickup toast,
                // and nothing reaches the server.
                phone.Tap($"Label \"{FontAweSomeIcon.LocationCrosshairs}\"");
                phone.WaitFor(Strings.NoAddress);

                phone.Tap("Label \"Đặt xe\"");
                Assert.Contains(Strings.BookAddressFromEmpty, phone.WaitFor("toast"));
                Assert.DoesNotContain(ThisMachine.BookingServer.Data.Trips, trip => trip.Booking.Phone == SessionStore.User.Phone);
            }
            finally
            {
                // The finally block puts the GPS back at the usual position, even when an
                // assertion fails, so later tests start there.
                phone.Do("gps " + Hanoi);
            }
        }
    }
}
