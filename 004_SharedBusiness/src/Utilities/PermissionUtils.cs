using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Shared.Business.Utilities
{
    public static class PermissionUtils
    {
        /// <summary>The camera permission, asked for when it is not granted yet.</summary>
        public static async Task<PermissionStatus> CheckCameraPermissionV2()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Camera>();
            if (status == PermissionStatus.Granted)
                return status;
            return await Permissions.RequestAsync<Permissions.Camera>();
        }
    }
}
