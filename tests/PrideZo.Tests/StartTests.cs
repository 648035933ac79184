using PrideZo;
using Shared.Business.Storage;
using Xamarin.Forms;
using Xunit;

// The program's Xamarin.Forms state is one per process, as on a phone: one device at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrideZo.Tests
{
    public class StartTests
    {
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
    }
}
