/*
 * Picks the recharge page link once, when the view model is built. A non-blank configured link
 * wins; otherwise the instructions URL is formatted with the network's admin value and 80 times
 * the display density, so a density of 3 gives 240.
 */
using Shared.Business.Config;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Core.MVVM;
using Xamarin.Essentials;

namespace Shared.Business.Components.MemberCard
{
    /// <summary>The recharge instructions: the configured link, else the brand's instruction page.</summary>
    public class WalletRechargePageViewModel : ViewModel
    {
        private string _webLink;

        public WalletRechargePageViewModel()
        {
            var walletConfig = ConfigParam.GetWalletConfig();
            WebLink = string.IsNullOrWhiteSpace(walletConfig.LinkRecharge)
                ? string.Format(ConfigSystem.RechargeInstructionsUrl, SessionStore.Net.Admin,
                    80.0 * DeviceDisplay.MainDisplayInfo.Density)
                : walletConfig.LinkRecharge;
        }

        public string WebLink
        {
            get => _webLink;
            set => SetProperty(ref _webLink, value);
        }
    }
}
