// Part of the booking-server stand-in: the booking's data (data/booking.json: payment methods,
// working hours, cancel reasons, help articles; data/promotions.json: the promotion codes) and
// its state, the uses of each code by each customer.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Shared.Connect.Constant;

namespace BookingServer
{
    public sealed partial class ServerData
    {
        readonly Dictionary<string, int> _promotionUses = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        BookingRules _bookingRules;
        List<PromotionRecord> _promotions;

        public BookingRules Booking => _bookingRules ??= JsonConvert.DeserializeObject<BookingRules>(File.ReadAllText(Path.Combine(Folder, "booking.json")));

        public List<PromotionRecord> Promotions => _promotions ??= JsonConvert.DeserializeObject<List<PromotionRecord>>(File.ReadAllText(Path.Combine(Folder, "promotions.json")));

        /// <summary>How many times the customer has used the code.</summary>
        public int PromotionUses(string customerId, string code)
        {
            lock (_promotionUses)
                return _promotionUses.TryGetValue(customerId + "|" + code, out var uses) ? uses : 0;
        }

        /// <summary>Counts one more use of the code by the customer: a booking went out with it.</summary>
        public void AddPromotionUse(string customerId, string code)
        {
            lock (_promotionUses)
                _promotionUses[customerId + "|" + code] = PromotionUses(customerId, code) + 1;
        }
    }

    /// <summary>data/booking.json.</summary>
    public sealed class BookingRules
    {
        /// <summary>A trip longer than this (straight line, km) is priced but not drawn.</summary>
        public double MaxRouteKm { get; set; }

        /// <summary>The payment methods besides cash, by the config key the app asks with.</summary>
        public Dictionary<string, List<PaymentMethodRecord>> PaymentMethods { get; set; }

        public List<WorkTimeRecord> WorkTimes { get; set; }
        public List<CancelReasonRecord> CancelReasons { get; set; }
        public List<HelpArticleRecord> HelpArticles { get; set; }
    }

    /// <summary>A way to pay, at the companies listed (none listed: at every company).</summary>
    public sealed class PaymentMethodRecord
    {
        public PaymentAppId PaymentType { get; set; }
        public string NameVi { get; set; }
        public string NameEn { get; set; }
        public List<int> CompanyKeys { get; set; }
    }

    /// <summary>When a company takes bookings, "HH:mm" in Vietnam's time; "00:00" to "24:00" is all day.</summary>
    public sealed class WorkTimeRecord
    {
        public int CompanyKey { get; set; }
        public string From { get; set; }
        public string To { get; set; }
    }

    public sealed class CancelReasonRecord
    {
        public int ReasonId { get; set; }
        public string Vi { get; set; }
        public string En { get; set; }
    }

    /// <summary>A help article: its web pages are files of data/files, served under /files.</summary>
    public sealed class HelpArticleRecord
    {
        public string TitleVi { get; set; }
        public string TitleEn { get; set; }
        public string Icon { get; set; }
        public string FileVi { get; set; }
        public string FileEn { get; set; }
    }

    /// <summary>
    /// A promotion code. Money is an amount in VND or a percent of the fare (capped by MaxMoney
    /// when above 0), as PromoteType says. It is for the companies listed (none listed: every
    /// company), from Start to End (either missing: no limit), UsesPerCustomer times per customer
    /// (0: no limit). A hidden code (IsDisplay false) is not listed but can be typed.
    /// </summary>
    public sealed class PromotionRecord
    {
        public string Code { get; set; }
        public string NameVi { get; set; }
        public string NameEn { get; set; }
        public PromoteType PromoteType { get; set; }
        public int Money { get; set; }
        public int MaxMoney { get; set; }
        public List<int> CompanyKeys { get; set; }
        public DateTimeOffset? Start { get; set; }
        public DateTimeOffset? End { get; set; }
        public int UsesPerCustomer { get; set; }
        public string Banner { get; set; }
        public string Image { get; set; }
        public bool Highlight { get; set; }
        public string LinkWebView { get; set; }
        public bool IsDisplay { get; set; }
        public bool IsGratitudePromotion { get; set; }
    }
}
