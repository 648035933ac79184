/*
 * Drives the app on a device through Phone and checks what the screen shows. The delivery test
 * starts from a phone ready to book and points the home's next step at the delivery route on the
 * main thread. It then picks a destination, confirms the pickup and checks the order page. It goes
 * back, fast-books a trip, and checks the cancel button while a driver is sought and the pickup
 * toast with the driver's plate. The second test pushes the order list page over the sign-in page
 * and waits for its heading.
 */
using System.Linq;
using Shared.Business;
using Shared.Business.Components.Branch.DeliveryMulti;
using Shared.Business.Components.Home.Main;
using Xamarin.Forms;
using Xunit;

namespace PrideZo.Tests
{
    public class DeliveryTests
    {
        [Fact]
        public void TheDeliveryRouteShowsTheOrderAndItsDriverComesForTheGoods()
        {
            var phone = TripTests.ReadyToBook();
            // The delivery edition, which is not in this program, puts the home's steps on the delivery route.
            phone.OnMainThread(() =>
            {
                // The home's view model is the binding context of the top page of the main page's
                // navigation stack. The cast holds only while ReadyToBook leaves the booking home
                // on top.
                var home = (BookingPageViewModel)Application.Current.MainPage.Navigation.NavigationStack.Last().BindingContext;
                home.NextFragment.SetDeliveryRoute(home);
            });
            phone.Tap("Quý khách muốn tới đâu?");
            TripTests.ChooseDestination(phone, "Nhà hát", "Nhà hát Lớn Hà Nội");
            phone.WaitFor("Xác nhận điểm đón");
            phone.Tap("Xác nhận điểm đón");
            // WaitFor returns the whole screen, so the address label must be on the same screen as
            // the order page's heading.
            Assert.Contains("Label \"1 Tràng Tiền, Hoàn Kiếm, Hà Nội\"", phone.WaitFor("== OrderConfirmPage: Thông tin đơn hàng =="));

            // Leaves the order page before FastBook books its own trip.
            phone.Do("back");
            var trip = TripTests.FastBook(phone);
            Assert.Contains("Button \"Hủy đơn\"", phone.WaitFor("Đang tìm lái xe"));
            phone.WaitFor("đang trên đường đến lấy hàng");
            // Screen is the one the previous WaitFor stopped on, so the toast must appear together
            // with that text.
            Assert.Contains($"(toast: Xe {trip.Driver.Plate} đang trên đường đến lấy hàng)", phone.Screen);
        }

        [Fact]
        public void TheOrderListPageOpens()
        {
            var phone = new Phone();
            phone.WaitFor("SignInPageOfG7");
            phone.OnMainThread(() => PageMap.Next(new OrderListPage()));
            phone.WaitFor("== OrderListPage ==");
        }
    }
}
