using Shared.Business.Components.Home.BookConfirm;

namespace Shared.Business.PartnerComponents.HnG7V2.Book
{
    /// <summary>
    /// The confirm step's booking for the G7 V2 and V3 confirm steps: the base one, whose vehicle
    /// type, promotion, book-for-other and call they set up themselves.
    /// </summary>
    public class ConfirmBookingFragmentPropertyOfG7V2 : ConfirmBookingFragmentProperty
    {
    }
}
