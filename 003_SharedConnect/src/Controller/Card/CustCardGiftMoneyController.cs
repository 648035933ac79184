using Shared.Connect.ApiCore;
using Shared.Connect.Controller.BaseRequest;

namespace Shared.Connect.Controller.Card
{
    /// <summary>Moves money from the main account of the customer's card to another card.</summary>
    public class CustCardGiftMoneyController : BaseController<CustCardGiftMoneyRequest, CustCardGiftMoneyResponse>
    {
    }

    /// <summary>Mobile is the sender's phone; the receiver is DestinateSerial, checked against DestinateMobile.</summary>
    public class CustCardGiftMoneyRequest : BaseCardRequest
    {
        public int CompanyId { get; set; }
        public int Amount { get; set; }
        public string DestinateMobile { get; set; }
        public string DestinateSerial { get; set; }
        public string Note { get; set; }
    }

    public class CustCardGiftMoneyResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
