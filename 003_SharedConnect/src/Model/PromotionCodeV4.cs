using System;
using Newtonsoft.Json;
using Shared.Connect.Constant;
using Shared.Core;
using Shared.Core.Extender;

namespace Shared.Connect.Model
{
    /// <summary>
    /// A promotion of the customer's, in the form whose code, type and banner travel as one JSON
    /// text (JsonCode). Money is an amount or a percent, as the type says; TimeEnd is in Unix
    /// seconds, 0 for no end.
    /// </summary>
    public class PromotionCodeV4
    {
        public string Name { get; set; }

        /// <summary>A PromotionCodeModel as JSON.</summary>
        public string JsonCode { get; set; }

        public int Money { get; set; }

        /// <summary>The cap of a percent discount; 0 or less for none.</summary>
        public int MaxMoney { get; set; }

        public long TimeEnd { get; set; }

        public bool IsUsed { get; set; }

        /// <summary>How many times the customer may use it.</summary>
        public int TimeLimited { get; set; }

        /// <summary>How many times the customer has used it.</summary>
        public int TimeUsed { get; set; }

        /// <summary>The companies it is for, their keys joined by ","; empty for every company.</summary>
        public string PromoteForCompanyIds { get; set; }

        public string Image { get; set; }

        public bool Highlight { get; set; }

        public string LinkWebView { get; set; }

        public bool IsDisplay { get; set; }

        /// <summary>The code, type and banner from JsonCode; an empty model when it holds none.</summary>
        public PromotionCodeModel ConvertJsonCode()
        {
            if (string.IsNullOrWhiteSpace(JsonCode))
            {
                return new PromotionCodeModel();
            }

            try
            {
                return JsonConvert.DeserializeObject<PromotionCodeModel>(JsonCode) ?? new PromotionCodeModel();
            }
            catch (JsonException)
            {
                return new PromotionCodeModel();
            }
        }

        /// <summary>
        /// Used once the customer has no use left, expired once the server's clock has passed
        /// TimeEnd; applicable otherwise.
        /// </summary>
        public StateDiscount GetStateItem()
        {
            if (TimeLimited > 0 && TimeUsed >= TimeLimited)
            {
                return StateDiscount.Used;
            }

            var now = DateTime.Now.CurrentSeconds() + CoreStore.Current.DeltaTime;
            if (TimeEnd > 0 && TimeEnd < now)
            {
                return StateDiscount.Expired;
            }

            return StateDiscount.Applicable;
        }
    }
}
