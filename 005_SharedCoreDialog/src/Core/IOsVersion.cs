using Xamarin.Essentials;
using Xamarin.Forms;

namespace Shared.Core
{
    public static class IOsVersion
    {
        /// <summary>True on iOS 13 or later, whose sign-in flow differs.</summary>
        public static bool IOs13 => Device.RuntimePlatform == Device.iOS && DeviceInfo.Version.Major >= 13;
    }
}
