/*
 * Carries the reason the booking step is shown, as flags fixed at construction.
 */
namespace Shared.Business.Components.Home.Book
{
    public class BookingFragmentParam
    {
        public BookingFragmentParam(BookingFragmentByTrip state)
        {
            State = state;
        }

        public BookingFragmentByTrip State { get; }
    }
}
