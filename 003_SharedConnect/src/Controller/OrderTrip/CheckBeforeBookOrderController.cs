using System.Collections.Generic;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller.OrderTrip
{
    /// <summary>
    /// The last check before a booking goes out: the company's working hours, the promotion code
    /// (a use of it is counted when the booking passes) and, when paying from the wallet, the
    /// balance against the fare.
    /// </summary>
    public class CheckBeforeBookOrderController : BaseController<CheckBeforeBookOrderRequest, CheckBeforeBookOrderResponse>
    {
    }

    /// <summary>The trip as for the price check, and whether it is paid from the wallet.</summary>
    public class CheckBeforeBookOrderRequest : CheckPriceAndSaleOffCodeRequestV5
    {
        public bool IsWallet { get; set; }
    }

    /// <summary>The verdict, the company's working hours, and the fare of each vehicle type.</summary>
    public class CheckBeforeBookOrderResponse
    {
        public PromotionStatus SaleCodeStatus { get; set; }
        public string Message { get; set; }
        public WorkTimeData WorkTimeData { get; set; }
        public List<CheckBeforeBookOrderItem> Prices { get; set; }
    }

    /// <summary>The company's working hours, "HH:mm" in local time, and whether now is outside them.</summary>
    public class WorkTimeData
    {
        public bool IsOffTime { get; set; }
        public string FromTime { get; set; }
        public string ToTime { get; set; }
    }

    /// <summary>A vehicle type's fare after the discount, Price to MaxPrice.</summary>
    public class CheckBeforeBookOrderItem
    {
        public int CarType { get; set; }
        public int Price { get; set; }
        public int MaxPrice { get; set; }
    }
}
