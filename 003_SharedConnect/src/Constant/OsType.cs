using Xamarin.Forms;

namespace Shared.Connect.Constant
{
    public enum OsType
    {
        Android = 1,
        iOS = 2
    }

    public static class OsTypeUtils
    {
        public static OsType DeviceOsType => Device.RuntimePlatform == Device.iOS ? OsType.iOS : OsType.Android;
    }
}
