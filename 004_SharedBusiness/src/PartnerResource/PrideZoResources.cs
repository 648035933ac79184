using Shared.Business.PartnerComponents.CalviRio;
using Xamarin.Forms;

namespace Shared.Business.PartnerResource
{
    /// <summary>
    /// The PrideZo brand: its resources for the pages that read them from the application.
    /// </summary>
    public static class PrideZoResources
    {
        public static void Init(ResourceDictionary resources, PartnerResourceOption option)
        {
            PartnerResourceOption.Current = option;
            resources["BoldFont"] = "sans-serif-medium";
            PageMap.NavigationNextPage = new NavigationNextPageOfG7();
        }
    }
}
