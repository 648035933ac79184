using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller.Wallet
{
    /// <summary>Whether the customer has a wallet card the app can use.</summary>
    public class GetCardDetailV2Controller : BaseController<MemberCardV2Request, MemberCardV2Response>
    {
    }

    public class MemberCardV2Request
    {
        public string Mobile { get; set; }
        public string Password { get; set; }
    }

    public class MemberCardV2Response
    {
        public CardPaymentStatus Status { get; set; }
    }
}
