using System;
using Shared.Business.Storage;

namespace Shared.Business.Resources
{
    /// <summary>
    /// The pages of the admin web server; each format takes the admin address
    /// (SessionStore.Net.Admin) as {0}.
    /// </summary>
    public static class ConfigSystem
    {
        /// <summary>Where the app is downloaded: the address that About shares and shows as a QR code.</summary>
        public const string HomeStore = "{0}/files/home-store.html";

        /// <summary>A member card's QR code: {1} the card's serial, {2} the source that drew the code.</summary>
        public const string CardQrcodeUrl = "{0}/files/card.html?serial={1}&source={2}";

        /// <summary>How to top up the card or wallet on the web.</summary>
        public const string WalletInfoUrl = "{0}/files/wallet-info.html";

        /// <summary>The recharge instructions: {1} the width, in pixels, of the page's pictures.</summary>
        public const string RechargeInstructionsUrl = "{0}/files/recharge-instructions.html?size={1}";

        /// <summary>The passenger's electronic contract.</summary>
        public static string PassengerElectronicContactLink => $"{SessionStore.Net.Admin}/files/passenger-electronic-contract.html";

        /// <summary>The test servers are the "test." sub-domains of a release domain.</summary>
        public static bool IsTestBaWayDomain(string domain)
        {
            return domain.StartsWith("test.", StringComparison.OrdinalIgnoreCase);
        }
    }
}
