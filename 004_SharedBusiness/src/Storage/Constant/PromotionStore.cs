using Shared.Connect.Constant;
using Shared.Connect.Controller.OrderTrip;

namespace Shared.Business.Storage.Constant
{
    /// <summary>The promotion code on the active booking and the discount the server gave for it.</summary>
    public class PromotionStore
    {
        public string Code { get; set; }
        public int MoneySale { get; set; }
        public int PercentSale { get; set; }

        /// <summary>Which of MoneySale and PercentSale the discount is.</summary>
        public PromoteType PromoteFormat { get; set; }

        /// <summary>The server accepted the code for this trip.</summary>
        public bool IsApplicable { get; set; }

        public PromotionStore()
        {
        }

        public PromotionStore(CheckPriceAndSaleOffCodeResponseV5 response)
        {
            Code = response.Code;
            MoneySale = response.MoneySale;
            PercentSale = response.PercentSale;
            PromoteFormat = response.PromoteFormat;
            IsApplicable = response.SaleCodeStatus == PromotionStatus.Success;
        }
    }
}
