using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    /// <summary>Runs XCT.Init at platform start; BaseActivity.OnCreate calls it.</summary>
    internal sealed class XCTInitCaller
    {
        public void CallInit()
        {
            // XCT.Init must run during platform startup, before shared pages use toolkit features,
            // so the toolkit's platform code is registered and linked.
            XCT.Init();
        }
    }

}
