/*
 * Exercises the app's HTTP clients against the booking server that runs inside the test process: a
 * JSON gateway call, an expired login, a legacy versioned sync, address search, retries against a
 * closed port, file download and the Google nearby search. Each test turns a client's callback
 * into a TaskCompletionSource and blocks on ThisMachine.Await, which fails the test if the
 * callback does not come within 30 seconds. The callbacks run on the device's main thread, so a
 * launched app is needed. Tests that change the shared NetStore.Current hooks set them back in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BookingServer;
using Shared.Business.Components.Search.Google;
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
        /// <summary>
        /// xUnit builds a new instance for each test, so every test first starts the server if it
        /// is not already running and then launches a fresh phone. It waits for the sign-in page so
        /// the app has started before any client is used.
        /// </summary>
        public ConnectTests()
        {
            // Reading the property creates the Lazy server, which is started only once per
            // process.
            _ = ThisMachine.BookingServer;
            new Phone().WaitFor("SignInPageOfG7");
        }

        /// <summary>
        /// The cast returns the controller's own type from OnSubscribe, so a test can still call
        /// SetUrl and read HttpParams.
        /// </summary>
        static CustomerSyncDomainController Gateway(string package) => (CustomerSyncDomainController)new CustomerSyncDomainController()
            .OnSubscribe(new CustomerSyncDomainRequest { PackageName = package });

        [Fact]
        public async Task AJsonCallGetsItsReplyOrItsServerErrorCode()
        {
            var reply = new TaskCompletionSource<CustomerSyncDomainResponse>();
            await Gateway("com.pridezo.taxi").OnComplete(response => reply.SetResult(response));
            Assert.Equal("PrideZo Hà Nội", ThisMachine.Await(reply).CompanyName);

            var error = new TaskCompletionSource<ErrorCode>();
            // OnComplete also completes the source, with NoError, so a wrong success fails the
            // assertion at once instead of waiting out the 30 seconds.
            await Gateway("com.unknown.app").OnError((code, response) => error.SetResult(code)).OnComplete(response => error.SetResult(ErrorCode.NoError));
            Assert.Equal(ErrorCode.ExistCompany, ThisMachine.Await(error));
        }

        [Fact]
        public async Task AnExpiredLoginGoesToTheAppsHandlerInsteadOfTheCallsOwn()
        {
            var expired = new TaskCompletionSource<ErrorCode>();
            // Every call now sends a customer id the server does not know, which makes the server
            // report an expired token.
            NetStore.Current.OnEventCreateHeaderApi = () => new HttpHeaderRequest { Id = "a-customer-the-server-does-not-know" };
            NetStore.Current.OnEventExpiredLogin = (code, message) => expired.SetResult(code);
            // The finally block clears both hooks on the process-wide NetStore, so later tests do
            // not use this fake header or handler.
            try
            {
                var ownError = false;
                await Gateway("com.pridezo.taxi").OnError((code, response) => ownError = true).OnComplete(response => { });
                Assert.Equal(ErrorCode.ExpiredToken, ThisMachine.Await(expired));
                Assert.False(ownError);
            }
            finally
            {
                NetStore.Current.OnEventCreateHeaderApi = null;
                NetStore.Current.OnEventExpiredLogin = null;
            }
        }

        [Fact]
        public async Task ALegacyCallSendsItsVersionsAndGetsOnlyTheChangedSetsBack()
        {
            // Sends the caller's company version. The server returns a set only when that set has
            // changed since the version that was sent.
            async Task<SyncDataBaWayResponse> Sync(int companyVersion)
            {
                var reply = new TaskCompletionSource<SyncDataBaWayResponse>();
                await new SyncDataBaWayController().OnSubscribe(new SyncDataBaWayRequest { CompanyVersion = companyVersion, UserName = "0912345678" })
                    .OnComplete(response => reply.SetResult(response));
                return ThisMachine.Await(reply);
            }

            // Version 0 means the phone has nothing yet, so all sets come back: both companies,
            // the routes and the configs.
            var first = await Sync(0);
            Assert.Equal(new[] { "PrideZo Hà Nội", "PrideZo Sài Gòn" }, first.Companies.Select(c => c.Name));
            Assert.Equal("Sân bay Nội Bài", first.Routes.Single(r => r.RouteId == 2).RouteNameVi);
            Assert.Equal(21.2187, first.Routes.Single(r => r.RouteId == 2).RouteOption.ToLatFixed);
            Assert.Contains(first.Configs, c => c.Key == "FEEDBACK_HOTLINE" && c.Value == "02437171717");

            // Sending back the version just received leaves Companies null, meaning unchanged,
            // while Routes is still returned.
            var again = await Sync(first.CompanyVersion);
            Assert.Null(again.Companies);
            Assert.NotNull(again.Routes);
        }

        [Fact]
        public async Task TheAddressSearchFindsAPlaceByPartOfItsName()
        {
            var header = new HttpHeader { ApiKey = "search-key" };
            var near = new TaskCompletionSource<List<SearchAddressModel>>();
            // Size 1 with a point in Ho Chi Minh City keeps only the nearest match, and Single
            // fails if more than one result comes back.
            await new SearchController()
                .OnSubscribe(new HttpRequest<SearchViewRequest, HttpHeader> { Headers = header, Body = new SearchViewRequest { Keys = "san bay", Size = 1, Lat = 10.77, Lng = 106.70 } })
                .OnComplete(found => near.SetResult(found));
            Assert.Equal("Sân bay Quốc tế Tân Sơn Nhất", ThisMachine.Await(near).Single().Name);

            var geo = new TaskCompletionSource<List<SearchAddressModel>>();
            await new Add2GeoController()
                .OnSubscribe(new HttpRequest<Add2GeoRequest, HttpHeader> { Headers = header, Body = new Add2GeoRequest { Keys = "Nhà hát Lớn" } })
                .OnComplete(found => geo.SetResult(found));
            var place = ThisMachine.Await(geo).Single();
            Assert.Equal(21.0245, place.GetFirstCoords().Lat);
        }

        [Fact]
        public async Task ACallToAStoppedServerEndsInTimeOutOnceItsRetriesAreSpent()
        {
            var error = new TaskCompletionSource<ErrorCode>();
            var call = Gateway("com.pridezo.taxi");
            await call.SetUrl("http://127.0.0.1:" + (Server.HttpPort + 1)).SetRetry(3)
                .OnError((code, response) => error.SetResult(code)).OnComplete(response => { });
            Assert.Equal(ErrorCode.TimeOut, ThisMachine.Await(error));
            // Each retry lowers HttpParams.Retry, so it reaches 0 before TimeOut is reported.
            Assert.Equal(0, call.HttpParams.Retry);
        }

        [Fact]
        public async Task ADownloadBringsTheFileTheServerServesOrItsNotFound()
        {
            var file = new TaskCompletionSource<byte[]>();
            await new HttpDownloadAction(Server.HttpUrl + "/files/terms.txt").OnComplete(response => file.SetResult(response.Bytes));
            Assert.Equal("PrideZo: điều khoản sử dụng dịch vụ đặt xe.\n", Encoding.UTF8.GetString(ThisMachine.Await(file)));

            var error = new TaskCompletionSource<ErrorCode>();
            await new HttpDownloadAction(Server.HttpUrl + "/files/missing.txt")
                .OnError((code, response) => error.SetResult(code)).OnComplete(response => error.SetResult(ErrorCode.NoError));
            Assert.Equal(ErrorCode.ApiNotFound404, ThisMachine.Await(error));
        }

        [Fact]
        public async Task TheGoogleNearbySearchGivesThePlacesNearestThePointFirst()
        {
            var nearby = new NearBySearchController();
            var found = await nearby.Get(nearby.GetUrlNearBySearch(21.0246, 105.8576, "google-key"));
            Assert.Equal("Nhà hát Lớn Hà Nội", found.Results[0].Name);
            Assert.Equal("1 Tràng Tiền, Hoàn Kiếm, Hà Nội", found.Results[0].Vicinity);
            Assert.Equal(21.0245f, found.Results[0].Geometry.Location.Lat);
        }
    }
}
