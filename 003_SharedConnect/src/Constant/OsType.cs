/*
 * Maps the running platform to OsType: iOS gives 2, and any other platform gives Android (1).
 */
using Xamarin.Essentials;

namespace Shared.Connect.Constant
{
    public enum OsType
    {
        Android = 1,
        iOS = 2
    }

    public static class OsTypeUtils
    {
        public static OsType DeviceOsType => DeviceInfo.Platform == DevicePlatform.iOS ? OsType.iOS : OsType.Android;
    }
}
