using System;

namespace Shared.Business.Components.Home.Book
{
    /// <summary>
    /// Why the booking step is shown: a fresh start, or the way back from a later step or trip.
    /// Flags, so one state can carry several reasons (a finished trip that goes back to the
    /// dashboard).
    /// </summary>
    [Flags]
    public enum BookingFragmentByTrip
    {
        None = 0,

        Start = 1,

        /// <summary>Back from the confirm step; the destinations are kept.</summary>
        BackFormConfirm = 2,

        /// <summary>Back from the car view, the trip not made.</summary>
        BackFromViewCar = 4,

        /// <summary>A trip of the history booked again.</summary>
        BookAgainFromHistory = 8,

        /// <summary>The trip is finished.</summary>
        BackWithDoneStatus = 16,

        /// <summary>The step goes back to the dashboard when the dashboard theme is on.</summary>
        BackToDashboard = 32,
    }
}
