using Shared.Business.Components.Home.BookConfirm;

namespace Shared.Business.PartnerComponents.RalreRio.Booking
{
    /// <summary>
    /// The G7 V3 booking home's booking: its promotion (with the count of promotions on its tab),
    /// set up by the home itself.
    /// </summary>
    public class ConfirmBookingFragmentPropertyOfG7V3 : ConfirmBookingFragmentProperty
    {
    }
}
