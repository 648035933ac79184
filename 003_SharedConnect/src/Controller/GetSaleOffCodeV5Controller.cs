using System.Collections.Generic;
using Shared.Connect.ApiCore;
using Shared.Connect.Model;

namespace Shared.Connect.Controller
{
    /// <summary>The promotions the customer can still use, with the customer's own use count.</summary>
    public class GetSaleOffCodeV5Controller : BaseController<GetSaleOffCodeV5Request, GetSaleOffCodeV5Response>
    {
    }

    /// <summary>
    /// CompanyId above 0 keeps the promotions for that company; SortType 1 puts the ones ending
    /// soonest first. The points and Distance (metres) are the trip's, when there is one.
    /// </summary>
    public class GetSaleOffCodeV5Request
    {
        public string PhoneNumber { get; set; }
        public string Password { get; set; }
        public double CoordinateLat { get; set; }
        public double CoordinateLong { get; set; }
        public double ToCoordinateLat { get; set; }
        public double ToCoordinateLong { get; set; }
        public int Distance { get; set; }
        public int CompanyId { get; set; }
        public int SortType { get; set; }
    }

    public class GetSaleOffCodeV5Response
    {
        public List<PromotionCodeV5> PromotionList { get; set; }
    }

    /// <summary>
    /// A promotion as the list shows it. Money is an amount or a percent, as the model's type
    /// says; TimeEnd is in Unix seconds, 0 for no end. BrandList names the companies it is for,
    /// empty for all of them. A gratitude promotion needs a complete profile.
    /// </summary>
    public class PromotionCodeV5
    {
        public string Name { get; set; }
        public PromotionCodeModel PromotionModel { get; set; }
        public int Money { get; set; }

        /// <summary>The cap of a percent discount; 0 or less for none.</summary>
        public int MaxMoney { get; set; }

        public long TimeEnd { get; set; }
        public bool IsUsed { get; set; }

        /// <summary>How many times the customer may use it (the wire name has this spelling).</summary>
        public int LinmitTimeUse { get; set; }

        public int TimeUsed { get; set; }

        /// <summary>The companies' keys joined by ","; empty for every company.</summary>
        public string PromoteForCompanyIds { get; set; }

        public List<string> BrandList { get; set; }
        public string Image { get; set; }
        public bool Highlight { get; set; }
        public string LinkWebView { get; set; }
        public bool IsDisplay { get; set; }
        public bool IsGratitudePromotion { get; set; }
    }
}
