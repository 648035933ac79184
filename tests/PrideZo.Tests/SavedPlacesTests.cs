/*
 * UI tests of saved places on a signed-in phone. A work address saved from the home's shortcut
 * fills the favourites' office slot, and tapping it opens the pickup confirm page. With the
 * server's ZOOM_MAP config blank, the favourite map and the search map both open at zoom 14.
 */
using Xunit;

namespace PrideZo.Tests
{
    public class SavedPlacesTests
    {
        [Fact]
        public void TheWorkAddressSavedOnTheHomeFillsTheOfficeSlotOfTheFavouritesAndATapTakesItOnce()
        {
            var phone = Phone.SignedIn();
            phone.Tap("| Cơ quan | Thêm địa chỉ");
            phone.WaitFor("AddFavouriteLocationModal");
            // Moves the add-favourite map to this point, and the address shown for it is the one
            // saved.
            phone.Do("map 21.0245 105.8412");
            phone.WaitFor("120 Lê Duẩn");
            phone.Tap("Lưu điểm");
            phone.WaitFor("ConfirmSourceAddressPage");
            phone.Do("back");
            phone.WaitFor("BookingPageOfG7");

            phone.Tap("Điểm yêu thích");
            Assert.Contains("| Cơ quan | 120 Lê Duẩn, Hoàn Kiếm, Hà Nội", phone.WaitFor("HighlightLocationPageV2"));
            phone.Tap("| Cơ quan |");
            phone.WaitFor("ConfirmSourceAddressPage");
            phone.Do("back");
            phone.WaitFor("BookingPageOfG7");
        }

        [Fact]
        public void WithoutAZoomInTheConfigTheMapsOfAFavouriteAndOfASearchOpenAtTheDefaultZoom()
        {
            ThisMachine.WithServerConfig(() =>
            {
                var phone = Phone.SignedIn();
                phone.Tap("| Trường học | Thêm địa chỉ");
                // ZOOM_MAP is blank only inside this callback, so the phone has to start here to
                // take it.
                Assert.Contains("zoom 14", phone.WaitFor("AddFavouriteLocationModal"));
                phone.Do("back");

                phone.Tap("Quý khách muốn tới đâu?");
                phone.WaitFor("SearchAddressPageG7");
                phone.Tap("\uf3c5");
                Assert.Contains("zoom 14", phone.WaitFor("SearchAddressOnMapModal"));
            }, ("ZOOM_MAP", ""));
        }
    }
}
