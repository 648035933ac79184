using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// The phone-number field of the sign-in; the platform offers the device's own number to fill
    /// it in.
    /// </summary>
    public class AutoFillPhoneNumberControl : Entry
    {
    }
}
