using System.Collections.Generic;
using Shared.Connect.ApiCore;

namespace Shared.Connect.Controller.Wallet
{
    /// <summary>The balances of the customer's wallet and the bank cards linked to it.</summary>
    public class CardBalanceAndListController : BaseController<CardBalanceAndListRequest, CardBalanceAndListResponse>
    {
    }

    public class CardBalanceAndListRequest
    {
        public string Mobile { get; set; }
        public string Password { get; set; }
    }

    public class CardBalanceAndListResponse
    {
        public int MainAccountBalance { get; set; }
        public int PromotionAccountBalance { get; set; }

        /// <summary>Days until the promotion account expires; 0 when it does not.</summary>
        public int PromotionExpireTime { get; set; }

        public List<PaymentCardModel> Models { get; set; }
    }

    /// <summary>A bank card linked to the wallet.</summary>
    public class PaymentCardModel
    {
        public string CardCode { get; set; }
        public string BankImageUrl { get; set; }
    }
}
