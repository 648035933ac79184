using System.Collections.Generic;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;

namespace Shared.Connect.Controller.OrderTrip
{
    /// <summary>
    /// Prices a trip for each vehicle type of its route and checks its promotion code against
    /// it. A pickup and a destination at the same point are refused with the same-route message.
    /// </summary>
    public class CheckPriceAndSaleOffCodeV5Controller : BaseController<CheckPriceAndSaleOffCodeRequestV5, CheckPriceAndSaleOffCodeResponseV5>
    {
    }

    /// <summary>
    /// The trip: its company (0: the one serving the pickup), its route (0: every vehicle type
    /// the company prices), the vehicle type chosen, the pickup and one or two destinations (0,0
    /// for none), and the code to check.
    /// </summary>
    public class CheckPriceAndSaleOffCodeRequestV5
    {
        public string PhoneNumber { get; set; }
        public int CompanyId { get; set; }
        public int RouteId { get; set; }
        public int CarType { get; set; }
        public string SaleCode { get; set; }
        public PromotionActionType PromotionActionType { get; set; }
        public double CoordinateLat { get; set; }
        public double CoordinateLong { get; set; }
        public double ToCoordinateLat { get; set; }
        public double ToCoordinateLong { get; set; }
        public double ToCoordinateLat2 { get; set; }
        public double ToCoordinateLong2 { get; set; }
    }

    /// <summary>
    /// The fares and the code's verdict. Distance is in metres; Polyline runs from the pickup to
    /// the destination and OtherPolyline on to the second one (encoded, empty when the route is
    /// too long to draw). PromoteCompanyIds lists the companies a code is for when it is not for
    /// this trip's company. Code, MoneySale, PercentSale and PromoteFormat are the discount
    /// applied: MoneySale on the chosen vehicle type's fare.
    /// </summary>
    public class CheckPriceAndSaleOffCodeResponseV5
    {
        public PromotionStatus SaleCodeStatus { get; set; }
        public string Message { get; set; }
        public int Distance { get; set; }
        public string Polyline { get; set; }
        public string OtherPolyline { get; set; }
        public bool IsOverDistance { get; set; }
        public string PromoteCompanyIds { get; set; }
        public List<VehicleWithPriceV3> ChildPrices { get; set; }
        public string Code { get; set; }
        public int MoneySale { get; set; }
        public int PercentSale { get; set; }
        public PromoteType PromoteFormat { get; set; }
    }

    /// <summary>
    /// A vehicle type's fare, as a range: DriverPrice to DriverMaxPrice is what the driver's meter
    /// will ask, Price to MaxPrice what the rider pays after the discount.
    /// </summary>
    public class VehicleWithPriceV3
    {
        public int CarType { get; set; }
        public int Price { get; set; }
        public int MaxPrice { get; set; }
        public int DriverPrice { get; set; }
        public int DriverMaxPrice { get; set; }

        /// <summary>The code the trip was checked with, for a message that names it.</summary>
        public string SuggestSaleCode { get; set; }
    }
}
