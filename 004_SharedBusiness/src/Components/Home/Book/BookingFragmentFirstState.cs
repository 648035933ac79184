using System;

namespace Shared.Business.Components.Home.Book
{
    /// <summary>What the booking step has already done since it was shown.</summary>
    [Flags]
    public enum BookingFragmentFirstState
    {
        None = 0,

        /// <summary>The pickup has been placed once; the device's position no longer moves it.</summary>
        AutoMoveLocation = 1,
    }

    public static class BookingFragmentFirstStateExtender
    {
        public static void AddFlag(BookingFragmentFirstState flag, ref BookingFragmentFirstState state)
        {
            state |= flag;
        }
    }
}
