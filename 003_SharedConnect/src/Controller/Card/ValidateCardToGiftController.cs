using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.BaseRequest;

namespace Shared.Connect.Controller.Card
{
    /// <summary>
    /// Checks that the phone in Mobile has a card that can receive a gift. A refusal comes back
    /// with a Status other than Ok and its reason in Message.
    /// </summary>
    public class ValidateCardToGiftController : BaseController<ValidateCardToGiftRequest, ValidateCardToGiftResponse>
    {
    }

    /// <summary>Mobile is the receiver's phone; UserName and Password are the sender's.</summary>
    public class ValidateCardToGiftRequest : BaseCardRequest
    {
    }

    public class ValidateCardToGiftResponse
    {
        public CardPaymentStatus Status { get; set; }
        public string Message { get; set; }
        public string CustomerName { get; set; }
        public string Serial { get; set; }
        public string Mobile { get; set; }
    }
}
