/*
 * Tests of the app's start on a simulated Phone: the launcher setting the App and its domains, and
 * a fresh install opening on sign-in while a stored customer opens on the booking home. Further
 * tests cover a stored login the server no longer knows, and falling back from the first gateway
 * to the second and then to the servers the device kept. Storage is changed on the main thread,
 * then the device restarts on the same data folder.
 */
using PrideZo;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Dao;
using Shared.Data.RealmEntity;
using Xamarin.Forms;
using Xunit;

// The program's Xamarin.Forms state is one per process, as on a phone: one device at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrideZo.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Starts the server before any Phone is created.
        /// </summary>
        public StartTests()
        {
            _ = ThisMachine.BookingServer;
        }

        [Fact]
        public void TheLauncherLoadsTheAppWithItsDomainAndInitializesIt()
        {
            new Phone();

            Assert.IsType<App>(Application.Current);
            // The domain registered (the gateway may since have given the company's own ports).
            Assert.Equal(AppConfig.TcpIp, SessionStore.Net.TcpIp);
            Assert.StartsWith("http://" + AppConfig.TcpIp + ":", SessionStore.Net.Http);
            Assert.Equal(AppConfig.Admin, SessionStore.Net.Admin);
            // OnInitialized put the brand's resources into the App's dictionary.
            Assert.True(Application.Current.Resources.ContainsKey("BoldFont"));
        }

        [Fact]
        public void AFreshInstallOpensOnSignInOnceSyncedAndAStoredCustomerOnTheBookingHome()
        {
            new Phone().WaitFor("== SignInPageOfG7 ==");
            Assert.NotEmpty(SessionStore.Current.Companies);

            var home = Phone.SignedIn("Lan").Screen;
            Assert.Contains("Label \"Lan\"", home);
            // With no pickup known yet, the home's map opens on the device's position.
            Assert.Contains("Map at 21.0285,105.8542", home);
        }

        [Fact]
        public void ALoginTheServerNoLongerKnowsIsSyncedFirstThenSentToSignIn()
        {
            var phone = new Phone();
            phone.WaitFor("== SignInPageOfG7 ==");
            phone.OnMainThread(() =>
            {
                UserDao.Insert(new User { Id = "a-customer-the-server-does-not-know", Phone = "0912000999", Name = "Hà" });
                // With the version data gone, the restart has to sync the reference data again,
                // and the user the server does not know is dropped.
                VersionDataDao.DeleteAll();
            });

            phone = new Phone(phone.DataFolder);
            phone.WaitFor("== SignInPageOfG7 ==");
            Assert.Null(UserDao.Get());
            // A non-zero company version shows the sync ran.
            Assert.NotEqual(0, VersionDataDao.Get().CompanyVersion);
        }

        [Fact]
        public void WithTheFirstGatewayDownTheSecondAnswersAndWithBothDownTheAppStartsOnTheServersItKept()
        {
            const string down = "http://127.0.0.1:1";
            var phone = new Phone();
            phone.WaitFor("== SignInPageOfG7 ==");
            // With the first gateway unreachable, the restart has to get its answer from the
            // second.
            phone.OnMainThread(() => HostRealmDao.Insert(new HostRealm { Key = (int)HostRealmKey.GateWay1, HttpDomain = down }));

            phone = new Phone(phone.DataFolder);
            phone.WaitFor("== SignInPageOfG7 ==");
            // The second gateway answered, and gave the first one's domain anew.
            Assert.Equal(BookingServer.Server.HttpUrl, HostRealmDao.GetDictionary()[HostRealmKey.GateWay1].HttpDomain);

            phone.OnMainThread(() =>
            {
                HostRealmDao.Insert(new HostRealm { Key = (int)HostRealmKey.GateWay1, HttpDomain = down });
                HostRealmDao.Insert(new HostRealm { Key = (int)HostRealmKey.GateWay2, HttpDomain = down });
                // Both gateways and the company's HTTP and TCP endpoints now point at the
                // unreachable address.
                HostRealmDao.Insert(new HostRealm { Key = (int)HostRealmKey.CompanyMinor, HttpDomain = down, TcpDomain = "127.0.0.1", TcpPort = 1 });
            });
            new Phone(phone.DataFolder).WaitFor("== SignInPageOfG7 ==");
            // The app starts anyway, on the HTTP domain it kept.
            Assert.Equal(down, SessionStore.Net.Http);
        }
    }
}
