/*
 * Byte-backed cancel status; the default 0 is None, and 1 is Success.
 */
namespace Shared.Connect.Constant
{
    public enum BookingScheduleCancelStatus : byte
    {
        None = 0,
        Success = 1,
    }
}
