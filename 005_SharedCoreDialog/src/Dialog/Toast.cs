using Shared.Core.Constant;
using Shared.Core.Dependency;

namespace Shared.Core.Dialog
{
    /// <summary>A short message over the screen that goes away by itself, shown by the platform.</summary>
    public static class Toast
    {
        public static void Show(string content, ToastDuration duration = ToastDuration.Short) => NativeHelperService.Current.ShowToast(content, duration);
    }
}
