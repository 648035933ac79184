using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller.Card
{
    /// <summary>Sets a new payment PIN on the customer's card; the current PIN must be given and match.</summary>
    public class ChangeCardPinController : BaseController<ChangeCardPinRequest, ChangeCardPinResponse>
    {
    }

    public class ChangeCardPinRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Serial { get; set; }

        /// <summary>The PIN the card has now.</summary>
        public string CurrentPin { get; set; }

        public string NewPin { get; set; }
    }

    public class ChangeCardPinResponse
    {
        public CardPaymentStatus Status { get; set; }
        public string Message { get; set; }
    }
}
