using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BookingServer;
using Shared.Connect;
using Shared.Connect.ApiCore;
using Shared.Connect.BASearch;
using Shared.Connect.GateWay;
using Shared.Connect.Http.BaWay;
using Xunit;

namespace PrideZo.Tests
{
    /// <summary>The first commit's HTTP clients against the booking-server stand-in.</summary>
    public class ConnectTests
    {
        public ConnectTests()
        {
            _ = ThisMachine.BookingServer;
            new Phone();
        }

        static CustomerSyncDomainController Gateway(string package) => (CustomerSyncDomainController)new CustomerSyncDomainController()
            .OnSubscribe(new CustomerSyncDomainRequest { PackageName = package });

        [Fact]
        public void AJsonCallGetsItsReplyOrItsServerErrorCode()
        {
            var reply = new TaskCompletionSource<CustomerSyncDomainResponse>();
            Gateway("com.pridezo.taxi").OnComplete(response => reply.SetResult(response)).Wait();
            Assert.Equal("PrideZo Hà Nội", ThisMachine.Await(reply).CompanyName);

            var error = new TaskCompletionSource<ErrorCode>();
            Gateway("com.unknown.app").OnError((code, response) => error.SetResult(code)).OnComplete(response => error.SetResult(ErrorCode.NoError)).Wait();
            Assert.Equal(ErrorCode.ExistCompany, ThisMachine.Await(error));
        }

        [Fact]
        public void AnExpiredLoginGoesToTheAppsHandlerInsteadOfTheCallsOwn()
        {
            var expired = new TaskCompletionSource<ErrorCode>();
            NetStore.Current.OnEventCreateHeaderApi = () => new HttpHeaderRequest { Id = "a-customer-the-server-does-not-know" };
            NetStore.Current.OnEventValidApi = (code, message) => expired.SetResult(code);
            try
            {
                var ownError = false;
                Gateway("com.pridezo.taxi").OnError((code, response) => ownError = true).OnComplete(response => { }).Wait();
                Assert.Equal(ErrorCode.ExpiredToken, ThisMachine.Await(expired));
                Assert.False(ownError);
            }
            finally
            {
                NetStore.Current.OnEventCreateHeaderApi = null;
                NetStore.Current.OnEventValidApi = null;
            }
        }

        [Fact]
        public void ALegacyCallSendsItsVersionsAndGetsOnlyTheChangedSetsBack()
        {
            SyncDataBaWayResponse Sync(int companyVersion)
            {
                var reply = new TaskCompletionSource<SyncDataBaWayResponse>();
                new SyncDataBaWayController().OnSubscribe(new SyncDataBaWayRequest { CompanyVersion = companyVersion, UserName = "0912345678" })
                    .OnComplete(response => reply.SetResult(response)).Wait();
                return ThisMachine.Await(reply);
            }

            var first = Sync(0);
            Assert.Equal(new[] { "PrideZo Hà Nội", "PrideZo Sài Gòn" }, first.Companies.Select(c => c.Name));
            Assert.Equal("Sân bay Nội Bài", first.Routes.Single(r => r.RouteId == 2).RouteNameVi);
            Assert.Equal(21.2187, first.Routes.Single(r => r.RouteId == 2).RouteOption.ToLatFixed);
            Assert.Contains(first.Configs, c => c.Key == "FEEDBACK_HOTLINE" && c.Value == "02437171717");

            var again = Sync(first.CompanyVersion);
            Assert.Null(again.Companies);
            Assert.NotNull(again.Routes);
        }

        [Fact]
        public void TheAddressSearchFindsAPlaceByPartOfItsName()
        {
            var header = new HttpHeader { ApiKey = "search-key" };
            var near = new TaskCompletionSource<List<SearchAddressModel>>();
            new SearchController()
                .OnSubscribe(new HttpRequest<SearchViewRequest, HttpHeader> { Headers = header, Body = new SearchViewRequest { Keys = "san bay", Size = 1, Lat = 10.77, Lng = 106.70 } })
                .OnComplete(found => near.SetResult(found)).Wait();
            Assert.Equal("Sân bay Quốc tế Tân Sơn Nhất", ThisMachine.Await(near).Single().Name);

            var geo = new TaskCompletionSource<List<SearchAddressModel>>();
            new Add2GeoController()
                .OnSubscribe(new HttpRequest<Add2GeoRequest, HttpHeader> { Headers = header, Body = new Add2GeoRequest { Keys = "Nhà hát Lớn" } })
                .OnComplete(found => geo.SetResult(found)).Wait();
            var place = ThisMachine.Await(geo).Single();
            Assert.Equal(21.0245, place.GetFirstCoords().Lat);
        }

        [Fact]
        public void ACallToAStoppedServerEndsInTimeOutOnceItsRetriesAreSpent()
        {
            var error = new TaskCompletionSource<ErrorCode>();
            var call = Gateway("com.pridezo.taxi");
            call.SetUrl("http://127.0.0.1:" + (Server.HttpPort + 1)).SetRetry(3)
                .OnError((code, response) => error.SetResult(code)).OnComplete(response => { }).Wait();
            Assert.Equal(ErrorCode.TimeOut, ThisMachine.Await(error));
            Assert.Equal(0, call.HttpParams.Retry);
        }

        [Fact]
        public void ADownloadBringsTheFileTheServerServes()
        {
            var file = new TaskCompletionSource<byte[]>();
            new HttpDownloadAction(Server.HttpUrl + "/files/terms.txt").OnComplete(response => file.SetResult(response.Stream)).Wait();
            Assert.Equal("PrideZo: điều khoản sử dụng dịch vụ đặt xe.\n", Encoding.UTF8.GetString(ThisMachine.Await(file)));
        }
    }
}
