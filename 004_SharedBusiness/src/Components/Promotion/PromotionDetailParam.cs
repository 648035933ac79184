using System;

namespace Shared.Business.Components.Promotion
{
    /// <summary>The voucher a detail page shows, and what its buttons do: Confirm uses it, Cancel stops using it.</summary>
    public class PromotionDetailParam
    {
        public PromotionDetailParam(PromotionItemViewModel item)
        {
            Item = item;
        }

        public PromotionItemViewModel Item { get; }

        public Action Confirm { get; set; }

        public Action Cancel { get; set; }
    }
}
