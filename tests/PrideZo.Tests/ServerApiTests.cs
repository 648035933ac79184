/*
 * Calls one controller of each group (account, member card, favourite address, fare) as app code
 * builds it, and checks the server's reply. xUnit makes a new instance for each test, so the
 * constructor signs up a new customer with a random phone and its SMS code. It also sets the
 * header hook that gives later calls that customer's Id, and Dispose removes the hook. Reply turns
 * a controller's callbacks into a returned value.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Shared.Connect;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account;
using Shared.Connect.Controller.Account.Model;
using Shared.Connect.Controller.BaseRequest;
using Shared.Connect.Controller.Card;
using Shared.Connect.Controller.OrderTrip;
using Xunit;

namespace PrideZo.Tests
{
    /// <summary>One call of each group of controllers, as its caller builds it, to the stand-in and back.</summary>
    public class ServerApiTests : IDisposable
    {
        readonly CustomerModel _customer;

        public ServerApiTests()
        {
            _ = ThisMachine.BookingServer;
            // An app is started and synced to its sign-in page before the first controller call.
            new Phone().WaitFor("SignInPageOfG7");
            var phone = "09" + new Random().Next(10000000, 99999999);
            Assert.Equal(RegisterCode.Success, Reply(new RegisterV5Controller(), new RegisterV5Request { Phone = phone, Name = "Lan", Gender = GenderEnum.Female }).Data.Code);
            // The code comes from the SMS the server logged for that phone.
            var code = ThisMachine.BookingServer.Data.SentSms.Last(sms => sms.Phone == phone).Code;
            var verified = Reply(new VerifyByPhoneController(), new VerifyByPhoneRequest { Phone = phone, VerifyCode = code }).Data;
            Assert.Equal(RegisterCode.SignUpSuccess, verified.Code);
            _customer = verified.Customer;
            // Every call built after this carries the customer's Id in its header.
            NetStore.Current.OnEventCreateHeaderApi = () => new HttpHeaderRequest { Id = _customer.Id };
        }

        public void Dispose() => NetStore.Current.OnEventCreateHeaderApi = null;

        /// <summary>
        /// The error and response callbacks both complete the same source. A refusal therefore
        /// still returns a response whose ErrorCode a test can check, as the fare test does. Await
        /// fails the test if neither callback comes within 30 seconds.
        /// </summary>
        static HttpResponse<TResult> Reply<TRequest, TResult>(BaseController<TRequest, TResult> controller, TRequest request)
            where TRequest : class, new() where TResult : class, new()
        {
            var reply = new TaskCompletionSource<HttpResponse<TResult>>();
            controller.OnSubscribe(request).OnError((code, response) => reply.SetResult(response)).OnResponse(response => reply.SetResult(response)).Wait();
            return ThisMachine.Await(reply);
        }

        [Fact]
        public void AnAccountSignedUpWithItsSmsCodeSignsInByPhone()
        {
            Assert.Equal("Lan", _customer.Name);
            Assert.Equal(RegisterCode.SignInSuccess, Reply(new CustLoginController(), new CustLoginRequest { Phone = _customer.Phone }).Data.Code);
        }

        [Fact]
        public void ANewMemberCardIsTheCustomersCard()
        {
            // NONE: the card is registered with no further OTP step.
            Assert.Equal(OtpVerification.NONE, Reply(new RegisterMemberCardController(),
                new RegisterMemberCardRequest { MemberName = "Lan", PhoneNumber = _customer.Phone, Gender = GenderEnum.Female }).Data.AuthenType);
            var card = Reply(new CustGetCardDetailV4Controller(), new CustGetCardDetailV4Request { Mobile = _customer.Phone }).Data;
            Assert.Equal(CardPaymentStatus.Success, card.Status);
            Assert.False(string.IsNullOrEmpty(card.CardDetail.Serial));
        }

        [Fact]
        public void AFavouriteAddressIsListedForItsCustomerOnly()
        {
            var home = new FavoriteAddressCrudRequest
            {
                ActionCommandType = ActionCommandType.Create, AddressType = FavoriteAddressType.Home,
                Name = "Nhà", Address = "1 Tràng Tiền, Hoàn Kiếm, Hà Nội", Lat = 21.0245f, Lng = 105.8577f
            };
            Assert.Equal("Nhà", Reply(new FavoriteAddressCrudController(), home).Data.Model.Name);
            // Only the one address is listed, because the customer is new to this test.
            Assert.Equal(new[] { "Nhà" }, Reply(new GetAllFavAddressController(), new GetAllFavAddressRequest()).Data.FavoriteAddresses.Select(a => a.Name));
        }

        [Fact]
        public void AFareGrowsWithTheDistanceAndTheSamePointIsRefused()
        {
            // A trip on route 1 from a fixed pickup to the given point.
            CheckPriceAndSaleOffCodeRequestV5 Trip(double toLat, double toLng) => new CheckPriceAndSaleOffCodeRequestV5
            {
                PhoneNumber = _customer.Phone, RouteId = 1, CoordinateLat = 21.0288, CoordinateLong = 105.8525, ToCoordinateLat = toLat, ToCoordinateLong = toLng
            };
            var near = Reply(new CheckPriceAndSaleOffCodeV5Controller(), Trip(21.0245, 105.8412)).Data;
            var far = Reply(new CheckPriceAndSaleOffCodeV5Controller(), Trip(21.2187, 105.8042)).Data;
            // The price of car type 4 among the child prices; Single throws if that type is
            // missing or repeated.
            int Fare(CheckPriceAndSaleOffCodeResponseV5 prices) => prices.ChildPrices.Single(p => p.CarType == 4).Price;
            Assert.True(Fare(far) > Fare(near) && Fare(near) > 0);

            // A destination equal to the pickup is refused as invalid data.
            Assert.Equal(ErrorCode.InvalidData, Reply(new CheckPriceAndSaleOffCodeV5Controller(), Trip(21.0288, 105.8525)).ErrorCode);
        }
    }
}
