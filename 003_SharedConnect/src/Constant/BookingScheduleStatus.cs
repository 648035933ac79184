/*
 * Byte-backed schedule status: the default 0 is None, then Success and IsBooking.
 */
namespace Shared.Connect.Constant
{
    public enum BookingScheduleStatus : byte
    {
        None = 0,
        Success = 1,
        IsBooking = 2,
    }
}
