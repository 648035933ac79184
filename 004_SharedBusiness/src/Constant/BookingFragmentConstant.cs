/*
 * Holds one mutable flag for the fast-booking alert timer, which is false until set.
 */
namespace Shared.Business.Constant
{
    public class BookingFragmentConstant
    {
        public bool IsFastBookingAlertTimer { get; set; }
    }
}
