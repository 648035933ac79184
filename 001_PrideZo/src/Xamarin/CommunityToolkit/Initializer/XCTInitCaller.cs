using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    /// <summary>
    /// Used internally by the Xamarin Community Toolkit Fody and must be
    /// configured in the platform application startup by calling <c>CallInit</c>.
    ///
    /// See the logic within https://github.com/xamarin/XamarinCommunityToolkit/pull/344
    /// for more details on how this feature works.
    /// </summary>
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
