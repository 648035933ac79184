/*
 * Checks what the app takes from the server at its start: host domains, the TCP port, companies, a
 * region with its routes, and config values. It also checks that a user stored on the device is
 * loaded again when the app restarts.
 */
using System.Linq;
using BookingServer;
using Shared.Business.Config;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Connect;
using Xunit;

namespace PrideZo.Tests
{
    public class StartSyncTests
    {
        public StartSyncTests()
        {
            _ = ThisMachine.BookingServer;
        }

        [Fact]
        public void TheStartTakesTheServersDomainsReferenceDataAndConfig()
        {
            // Waits until the start's sync has filled the companies.
            new Phone().WaitUntil(() => SessionStore.Current.Companies.Any());

            Assert.Equal(Server.HttpUrl, HostRealmDao.GetDictionary()[HostRealmKey.CompanyMinor].HttpDomain);
            Assert.Equal(Server.TcpPort, NetStore.Current.TcpPort);
            Assert.Equal(new[] { "PrideZo Hà Nội", "PrideZo Sài Gòn" }, SessionStore.Current.Companies.Select(c => c.Name));
            var hanoi = SessionStore.ActiveBooked.GetSupportRegionByLocation(21.0288f, 105.8525f);
            Assert.Equal(new[] { "Taxi", "Sân bay Nội Bài" }, hanoi.Routes.Select(r => r.RouteNameVi));
            Assert.Equal("02437171717", ConfigParam.GetString("FEEDBACK_HOTLINE"));
            Assert.True(ConfigParam.GetAccountConfig().IsSignup);
        }

        [Fact]
        public void AStoredUserIsThereWhenTheAppStartsAgain()
        {
            ThisMachine.BookingServer.Data.Customers["c-1"] = new Customer { Id = "c-1", Phone = "0912345678", Name = "Lan", IsActive = true };
            var phone = new Phone();
            phone.OnMainThread(() => UserDao.Insert(new User { Id = "c-1", Phone = "0912345678", Name = "Lan" }));
            new Phone();
            // The fresh Phone before it starts another install. The user read after restarting on
            // the first phone's folder therefore comes from that folder's storage.
            new Phone(phone.DataFolder);
            Assert.Equal("Lan", SessionStore.User.Name);
        }
    }
}
