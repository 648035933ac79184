/*
 * Carries a promotion choice back to the caller: use or removal, the code, its sale amounts and
 * format, and an alert message.
 */
using Shared.Connect.Constant;

namespace Shared.Business.Components.Home.Confirm
{
    public class PromotionCallbackParam
    {
        public string Code { get; set; }

        public PromotionActionType Type { get; set; }

        public int MoneySale { get; set; }

        public int PercentSale { get; set; }

        public PromoteType PromoteFormat { get; set; }

        public string AlertMsg { get; set; }
    }
}
