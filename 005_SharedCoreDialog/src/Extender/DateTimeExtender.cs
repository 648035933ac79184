using System;

namespace Shared.Core.Extender
{
    /// <summary>
    /// Conversions between DateTime and the Unix seconds the server sends and expects.
    /// </summary>
    public static class DateTimeExtender
    {
        /// <summary>
        /// Unix seconds of the given time; an unspecified kind, as from a date picker, is read as
        /// local time. The server's clock offset (CoreStore.DeltaTime) is not applied.
        /// </summary>
        public static long CurrentSeconds(this DateTime dateTime)
        {
            return new DateTimeOffset(dateTime).ToUnixTimeSeconds();
        }

        /// <summary>Unix seconds to the device's local time.</summary>
        public static DateTime Second2DateTime(this long seconds)
        {
            return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
        }

        /// <summary>True for default(DateTime), the value of a date that was never set.</summary>
        public static bool IsDefault(this DateTime dateTime)
        {
            return dateTime == default;
        }
    }
}
