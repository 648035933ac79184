/*
 * Exercises saved places, the destination search and the map pick, and checks the results on the
 * booking server's in-memory data and in the phone's local address store. SignedIn finds the new
 * customer's id by comparing the server's customer keys before and after sign-in. FavouritesOf
 * reads that customer's server favourites under a lock, and Stored reads the phone's
 * AddressHistoryDao on the main thread. Screen helpers find rows and icons by their text, StarOf
 * reads a star colour from the search page's view model, and WithSearchConfig changes the
 * AUTO_SEARCH_TYPE JSON for a single test. Tests that change shared server data put it back in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared.Business;
using Shared.Business.Components.Search;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Connect;
using Shared.Connect.Controller.BaseRequest;
using Shared.Data.RealmEntity;
using Xamarin.Forms;
using Xunit;
using Colors = Shared.Business.Resources.Colors;

namespace PrideZo.Tests
{
    /// <summary>Saved places, the address search (Google and ValneFen) with its history and stars, and the pick on the map.</summary>
    public class AddressTests
    {
        /// <summary>
        /// Glyph strings of icons that appear on the screen as Label text. Taps and TapIcon match
        /// them by their exact text.
        /// </summary>
        const string Star = "\uf005", Pencil = "\uf303", Bin = "\uf2ed", SearchByText = "\uf5a0", MapPin = "\uf3c5";

        [Fact]
        public void TheHomeSlotIsFilledFromASearchAndKeptOnTheServer()
        {
            var phone = SignedIn(out var customer);
            TapWhenShown(phone, "Điểm yêu thích");
            TapWhenShown(phone, "Nhà riêng | Thêm địa chỉ");
            Pick(phone, "Ga Hà", "Ga Hà Nội");
            phone.Tap("Lưu điểm");
            Assert.Contains("Lưu điểm thành công", phone.Screen);
            // Polls until the favourite reaches the server, because the toast on the screen does
            // not show that.
            phone.WaitUntil(() => FavouritesOf(customer).Any());
            var home = FavouritesOf(customer).Single();
            Assert.Equal((FavoriteAddressType.Home, "Ga Hà Nội", 21.0245f), (home.AddressType, home.Name, home.Lat));

            BackHome(phone);
            TapWhenShown(phone, "Điểm yêu thích");
            phone.WaitFor("Nhà riêng | Ga Hà Nội");
        }

        [Fact]
        public void AFavouriteIsAddedRenamedAndDeletedOnTheServer()
        {
            var phone = SignedIn(out var customer);
            TapWhenShown(phone, "Điểm yêu thích");
            TapWhenShown(phone, "Thêm địa điểm yêu thích");
            // In the editor the place is picked by a text search, and the name typed afterwards
            // becomes the favourite's CustomName.
            Pick(phone, "Bến xe", "Bến xe Mỹ Đình");
            phone.Type("Nhập tên vị trí", "Đón mẹ");
            phone.Tap("Lưu điểm");
            phone.WaitFor("Đón mẹ | Bến xe Mỹ Đình");
            phone.WaitUntil(() => FavouritesOf(customer).Any(f => f.CustomName == "Đón mẹ"));

            // The pencil and bin icons belong to the row and are found on the lines listed under
            // it.
            TapIcon(phone, "Đón mẹ", Pencil);
            phone.Type("Nhập tên vị trí", "Đón bà");
            phone.Tap("Lưu điểm");
            phone.WaitFor("Đón bà");
            phone.WaitUntil(() => FavouritesOf(customer).Single().CustomName == "Đón bà");
            // Renaming keeps the entry's type as Favorite.
            Assert.Equal(FavoriteAddressType.Favorite, FavouritesOf(customer).Single().AddressType);

            TapIcon(phone, "Đón bà", Bin);
            Assert.Contains("Cập nhật thành công", phone.WaitFor("toast"));
            Assert.DoesNotContain("Đón bà", phone.Screen);
            Assert.Empty(FavouritesOf(customer));
            // A synced favourite that is deleted has to be removed from the phone's local store as
            // well as from the server.
            Assert.Empty(Stored(phone, AddressHistoryType.Favorite));
        }

        [Fact]
        public void AfterASignOutTheNextCustomerSignedInInTheSameRunHasTheirOwnPlacesAndNoneOfTheLastCustomersPlacesSearchesOrPickups()
        {
            var phone = SignedIn(out _);
            TapWhenShown(phone, "Nhà riêng | Thêm địa chỉ");
            phone.WaitFor("AddFavouriteLocationModal");
            // "map lat lng" moves the map to that point, and the address shown for it is then
            // saved as the home.
            phone.Do("map 21.0245 105.8412");
            phone.WaitFor("120 Lê Duẩn");
            phone.Tap("Lưu điểm");
            phone.WaitFor("ConfirmSourceAddressPage");
            BackHome(phone);
            // Confirming a searched pickup leaves this customer's search and pickup history
            // behind, which the next customer must not see.
            Search(phone, "Ga Hà");
            TapWhenShown(phone, "Row \"Ga Hà Nội");
            TapWhenShown(phone, "Label \"Xác nhận điểm đón\"");
            phone.WaitFor("Mức cước tham khảo");
            BackHome(phone);
            TapWhenShown(phone, "Tài khoản");
            TapWhenShown(phone, "Đăng xuất");
            phone.WaitFor("== SignInPageOfG7 ==");

            var next = RegisterTests.Registered();
            var favourites = ThisMachine.BookingServer.Data.Favorites;
            // Takes the same lock as FavouritesOf, then seeds a Work favourite for the next
            // customer directly in the server data before that customer signs in.
            lock (favourites)
                favourites[next.Id] = new List<FavoriteAddress> { new FavoriteAddress { Id = "1", AddressType = FavoriteAddressType.Work, Name = "Bến xe Mỹ Đình", Address = "Bến xe Mỹ Đình", Lat = 21.0285f, Lng = 105.7781f } };
            RegisterTests.SignIn(phone, next.Phone);
            phone.WaitFor("== ValidateSmsV2Page ==");
            phone.Type("Mã OTP", RegisterTests.SentTo(next.Phone).Last().Code);
            RegisterTests.Press(phone, "Xác nhận");
            TapWhenShown(phone, "Cho phép");
            // The Work slot comes from the server for the new customer, while the home slot is
            // still empty, so the previous customer's home was not carried over.
            Assert.Contains("Nhà riêng | Thêm địa chỉ", phone.WaitFor("Cơ quan | Bến xe Mỹ Đình"));
            Search(phone, "");
            // The empty search shows only the highlight places and none of the previous customer's
            // searches.
            Assert.DoesNotContain("Ga Hà Nội", phone.WaitFor("Địa điểm nổi bật"));
            Search(phone, "Văn Miếu");
            TapWhenShown(phone, "Row \"Văn Miếu");
            phone.WaitFor("Phố Tràng Tiền");
            // A few metres from the pickup the last customer confirmed, which the page offers again from its history.
            phone.Do("map 21.02886 105.8525");
            phone.WaitFor("Map at 21.028799,105.852501");
            // The glyph must be absent, so nothing from the previous customer's history is offered
            // at this point.
            Assert.DoesNotContain("\uF1DA", phone.Screen);
        }

        [Fact]
        public void AHighlightPlaceLeavesTheSearchPageBehindAsATypedPickDoes()
        {
            var phone = SignedIn(out _);
            Search(phone, "");
            TapWhenShown(phone, "Địa điểm nổi bật");
            TapWhenShown(phone, "Row \"Ga Hà Nội");
            // Back from the confirm page has to go straight to the booking home, which shows that
            // the search page was not left on the stack.
            phone.WaitFor("ConfirmSourceAddressPage");
            phone.Do("back");
            phone.WaitFor("== BookingPageOfG7");
        }

        [Fact]
        public void InTheLocalModeAFavouriteIsKeptOnThePhoneOnly()
        {
            // With isSync false, favourites are written only to the phone's store and never to the
            // server.
            WithSearchConfig(search => search["isSync"] = false, () =>
            {
                var phone = SignedIn(out var customer);
                TapWhenShown(phone, "Điểm yêu thích");
                TapWhenShown(phone, "Thêm địa điểm yêu thích");
                Pick(phone, "Bến xe", "Bến xe Mỹ Đình");
                phone.Type("Nhập tên vị trí", "Đón mẹ");
                phone.Tap("Lưu điểm");
                BackHome(phone);

                TapWhenShown(phone, "Điểm yêu thích");
                TapIcon(phone, "Đón mẹ | Bến xe Mỹ Đình", Pencil);
                phone.Type("Nhập tên vị trí", "Đón bà");
                phone.Tap("Lưu điểm");
                // The rename is checked in the local store, because the server has no copy.
                Assert.Equal("Đón bà", Stored(phone, AddressHistoryType.Favorite).Single().CustomName);

                BackHome(phone);
                TapWhenShown(phone, "Điểm yêu thích");
                TapIcon(phone, "Đón bà", Bin);
                Assert.Empty(Stored(phone, AddressHistoryType.Favorite));
                Assert.Empty(FavouritesOf(customer));
            });
        }

        [Fact]
        public void AFavouriteNeedsANameAndAnAddress()
        {
            var phone = SignedIn(out var customer);
            TapWhenShown(phone, "Điểm yêu thích");
            TapWhenShown(phone, "Thêm địa điểm yêu thích");
            // Waits for the editor to show its starting address before the name is typed.
            phone.WaitFor("Đinh Tiên Hoàng");
            phone.Type("Nhập tên vị trí", " ");
            phone.Tap("Lưu điểm");
            Assert.Contains("(toast: Vui lòng nhập tên điểm)", phone.Screen);

            phone.Type("Nhập tên vị trí", "Đón mẹ");
            // Switching to the text search leaves no address chosen, so the next save hits the
            // address check, not the name check.
            phone.Tap($"Label \"{SearchByText}\"");
            phone.Tap("Lưu điểm");
            Assert.Contains("(toast: Vui lòng chọn địa chỉ)", phone.Screen);
            Assert.Contains("AddFavouriteLocationModal", phone.Screen);
            Assert.Empty(FavouritesOf(customer));
        }

        [Fact]
        public void AnAddressFoundByGoogleGoesToTheBookingAndStaysInTheHistory()
        {
            var phone = SignedIn(out var customer);
            Search(phone, "Ga Hà");
            TapWhenShown(phone, "Row \"Ga Hà Nội");
            phone.WaitFor("ConfirmSourceAddressPage");
            // A searched place is stored on the server as a Recent favourite with its coordinates.
            var searched = FavouritesOf(customer).Single();
            Assert.Equal((FavoriteAddressType.Recent, "Ga Hà Nội", 21.0245f), (searched.AddressType, searched.Name, searched.Lat));

            BackHome(phone);
            Search(phone, "");
            // Waits for the search page to load the history before it is checked.
            phone.Do("wait 1");
            Assert.Contains("Row \"Ga Hà Nội", phone.Screen);
        }

        [Fact]
        public void AnAddressFoundByValneFenIsLookedUpByItsSearchString()
        {
            WithSearchConfig(search => search["state"] = "ValneFen", () =>
            {
                var phone = SignedIn(out var customer);
                Search(phone, "Bến xe");
                TapWhenShown(phone, "Row \"Bến xe Mỹ Đình");
                phone.WaitFor("ConfirmSourceAddressPage");
                var searched = FavouritesOf(customer).Single();
                // With the ValneFen state, the stored name is the full search string of the place,
                // not its short name.
                Assert.Equal(("Bến xe Mỹ Đình, 20 Phạm Hùng, Nam Từ Liêm, Hà Nội", 21.0283f), (searched.Name, searched.Lat));
            });
        }

        [Fact]
        public void ThreeCharactersAreNeededAndTheTimerSendsEachTextOnce()
        {
            // Sets the autocomplete timer to 600 ms for this test only.
            WithSearchConfig(search => search["timerRequest"] = 600, () =>
            {
                var phone = SignedIn(out _);
                Search(phone, "Sâ");
                phone.Do("wait 1");
                // Two characters are below the three-character minimum, so no request is made even
                // after a full second.
                Assert.Equal(0, AutocompleteSent("Sâ"));

                Search(phone, "Sân");
                phone.WaitFor("Row \"Sân bay Quốc tế Nội Bài");
                // After 1.5 s, more than two timer periods, there is still exactly one request for
                // "Sân", so the timer does not send the same text again on each tick.
                phone.Do("wait 1.5");
                Assert.Equal(1, AutocompleteSent("Sân"));
            });
        }

        [Fact]
        public void APlaceWithoutLocationIsNeitherBookedNorKept()
        {
            var phone = SignedIn(out var customer);
            Search(phone, "Ga Hà");
            phone.WaitFor("Row \"Ga Hà Nội");
            var places = ThisMachine.BookingServer.Data.Places;
            var place = places.Single(p => p.Name == "Ga Hà Nội");
            // Removing the place from the server makes the lookup of its location fail when the
            // row is tapped.
            places.Remove(place);
            try
            {
                phone.Tap("Row \"Ga Hà Nội");
                Assert.Contains("Không lấy được vị trí của bạn", phone.WaitFor("toast"));
            }
            finally
            {
                // The place is put back in finally so that later tests still find it.
                places.Add(place);
            }
            // The failed pick must not leave the search page and must not record the place on the
            // server.
            Assert.Contains("SearchAddressPageG7", phone.Screen);
            Assert.Empty(FavouritesOf(customer));
        }

        [Fact]
        public void InTheLocalModeTheStarAndTheRemovalOfTheHistoryAreKept()
        {
            WithSearchConfig(search => search["isSync"] = false, () =>
            {
                var phone = SignedIn(out _);
                // Each search is confirmed and left, so both places end up in the local history.
                foreach (var (text, place) in new[] { ("Ga Hà", "Ga Hà Nội"), ("Bến xe", "Bến xe Mỹ Đình") })
                {
                    Search(phone, text);
                    TapWhenShown(phone, $"Row \"{place}");
                    phone.WaitFor("ConfirmSourceAddressPage");
                    BackHome(phone);
                }
                Search(phone, "");
                TapIcon(phone, "Ga Hà Nội", Star);
                // StarOf is used because the screen text shows no colours. The starred row turns
                // yellow and the other row stays white.
                Assert.Equal(Colors.ColorYellowMain, StarOf(phone, "Ga Hà Nội"));
                Assert.Equal(Color.White, StarOf(phone, "Bến xe Mỹ Đình"));
                TapIcon(phone, "Bến xe Mỹ Đình", Bin);
                Assert.DoesNotContain("Bến xe Mỹ Đình", phone.Screen);

                BackHome(phone);
                Search(phone, "");
                // After leaving and reopening the search, the local store holds only the starred
                // place as History and nothing as Search, and the star is still set.
                Assert.Equal("Ga Hà Nội", Stored(phone, AddressHistoryType.History).Single().AddressName);
                Assert.Empty(Stored(phone, AddressHistoryType.Search));
                Assert.Equal(Colors.ColorYellowMain, StarOf(phone, "Ga Hà Nội"));

                // The bin on an empty home slot deletes nothing and only shows a toast.
                TapIcon(phone, "Label \"Nhà riêng\"", Bin);
                Assert.Contains("(toast: Chưa thêm địa chỉ nhà riêng)", phone.Screen);
            });
        }

        [Fact]
        public void APointPickedOnTheMapIsNamedByTheReverseGeocodeAndBooked()
        {
            var phone = SignedIn(out var customer);
            Search(phone, "");
            phone.Tap($"Label \"{MapPin}\"");
            phone.WaitFor("SearchAddressOnMapModal: Điểm đến");
            // A point with no known address is labelled "Vị trí ghim", and a known point is
            // labelled with its reverse geocoded address.
            phone.Do("map 21.2 106.5");
            phone.WaitFor("Label \"Vị trí ghim\"");
            phone.Do("map 21.0245 105.8412");
            phone.WaitFor("Label \"120 Lê Duẩn, Hoàn Kiếm, Hà Nội\"");

            phone.Tap("Xác nhận điểm đến");
            phone.WaitFor("ConfirmSourceAddressPage");
            // The booked point is stored on the server with the exact pin coordinates and the
            // geocoded address.
            phone.WaitUntil(() => FavouritesOf(customer).Any(f => f.Address == "120 Lê Duẩn, Hoàn Kiếm, Hà Nội" && f.Lat == 21.0245f && f.Lng == 105.8412f));
        }

        /// <summary>A signed-in phone, and the id of its customer on the booking server.</summary>
        static Phone SignedIn(out string customerId)
        {
            // Keeps the server's customer ids from before sign-in, so the id added by the sign-in
            // can be found afterwards.
            var before = ThisMachine.BookingServer.Data.Customers.Keys.ToList();
            var phone = Phone.SignedIn();
            // Single requires exactly one new id, meaning no other customer was added while this
            // phone signed in.
            customerId = ThisMachine.BookingServer.Data.Customers.Keys.Except(before).Single();
            return phone;
        }

        static List<FavoriteAddress> FavouritesOf(string customerId)
        {
            var favourites = ThisMachine.BookingServer.Data.Favorites;
            lock (favourites)
                return favourites.TryGetValue(customerId, out var list) ? list.ToList() : new List<FavoriteAddress>();
        }

        /// <summary>The addresses of the kind that the app keeps on the phone.</summary>
        static List<AddressHistory> Stored(Phone phone, AddressHistoryType kind)
        {
            var stored = new List<AddressHistory>();
            // The store is read on the app's main thread, and the filtered list replaces the empty
            // one declared above.
            phone.OnMainThread(() => stored = AddressHistoryDao.GetAll().Where(history => history.AddressType == kind).ToList());
            return stored;
        }

        /// <summary>Back to the booking home, whose buttons take no second tap within half a second.</summary>
        static void BackHome(Phone phone)
        {
            phone.Do("back");
            // Waits out the half-second window in which the home buttons ignore a second tap.
            phone.Do("wait 0.5");
        }

        static void TapWhenShown(Phone phone, string text)
        {
            phone.WaitFor(text);
            phone.Tap(text);
        }

        /// <summary>Opens the search of the destination from the booking home (or stays on it) and types the text.</summary>
        static void Search(Phone phone, string text)
        {
            // If the search page is already shown, it is reused and the destination field is not
            // tapped again.
            if (!phone.Screen.Contains("SearchAddressPageG7"))
                TapWhenShown(phone, "Quý khách muốn tới đâu?");
            phone.WaitFor("Chọn điểm đến");
            // An empty text only opens the page, so its history and highlight lists can be
            // checked.
            if (text != "")
                phone.Type("Chọn điểm đến", text);
        }

        /// <summary>In the favourite's editor: switches to the search by text, types, and taps the place found.</summary>
        static void Pick(Phone phone, string text, string place)
        {
            phone.Tap($"Label \"{SearchByText}\"");
            phone.Type("Tìm kiếm", text);
            TapWhenShown(phone, $"Row \"{place}");
        }

        /// <summary>Taps the first icon shown after the line that holds the text (a list row lists its icons under it).</summary>
        static void TapIcon(Phone phone, string text, string icon)
        {
            // WaitFor returns the screen. Only the lines after the first line containing the text
            // are searched, which limits the match to that row's icons.
            var lines = phone.WaitFor(text).Split('\n');
            var icons = lines.SkipWhile(line => !line.Contains(text)).Skip(1);
            // Takes the element number from the "[n]" prefix of the first matching icon line and
            // taps it. If no icon line follows, First throws.
            phone.Do("tap " + Regex.Match(icons.First(line => line.Contains($"Label \"{icon}\"")), @"^\[(\d+)\]").Groups[1].Value);
        }

        /// <summary>The colour of the star of the history row (the device's screen shows no colours).</summary>
        static Color StarOf(Phone phone, string place)
        {
            var star = Color.Default;
            // Reads the view model of the top page of the navigation stack. Single throws unless
            // exactly one history row has this text.
            phone.OnMainThread(() => star = ((SearchAddressPageViewModel)PageMap.Navigation.NavigationStack.Last().BindingContext)
                .AddressHistoryPriority.DataSet.Single(row => row.Text == place).StarColor);
            return star;
        }

        /// <summary>How many times the app asked Google to complete the text (no other test types it).</summary>
        static int AutocompleteSent(string text) => NetStore.ApiLogs.Count(log => log.Url.Contains("/place/autocomplete/") && log.Url.Contains($"input={text}&"));

        /// <summary>Runs the test with the stand-in's AUTO_SEARCH_TYPE changed, then puts it back.</summary>
        static void WithSearchConfig(Action<JObject> change, Action test)
        {
            var config = ThisMachine.BookingServer.Data.Configs.Single(c => c.Key == "AUTO_SEARCH_TYPE");
            // The original JSON is kept so that it can be written back after the test.
            var shipped = config.Value;
            var changed = JObject.Parse(shipped);
            change(changed);
            // The changed JSON is written back compactly as the config value the app reads.
            config.Value = changed.ToString(Formatting.None);
            try { test(); }
            finally { config.Value = shipped; }
        }
    }
}
