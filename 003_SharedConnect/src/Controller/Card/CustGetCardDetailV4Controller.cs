using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.BaseRequest;

namespace Shared.Connect.Controller.Card
{
    /// <summary>The signed-in customer's member card and its state.</summary>
    public class CustGetCardDetailV4Controller : BaseController<CustGetCardDetailV4Request, CustGetCardDetailV4Response>
    {
    }

    public class CustGetCardDetailV4Request : BaseCardRequest
    {
    }

    public class CustGetCardDetailV4Response
    {
        public CardPaymentStatus Status { get; set; }

        /// <summary>The card's state in words, shown on the card page.</summary>
        public string Message { get; set; }

        public MemberCardV4Model CardDetail { get; set; }
    }
}
