/*
 * Gives each payment method an icon glyph of the icon font. The two card methods share one glyph,
 * and a method not listed has no entry in the map.
 */
using System.Collections.Generic;
using Shared.Connect.Constant;

namespace Shared.Business.Utilities
{
    public static class PaymentUtils
    {
        /// <summary>The icon of each payment method, a Font Awesome glyph.</summary>
        public static Dictionary<PaymentAppId, PaidType> PaidTypeMap { get; } = new Dictionary<PaymentAppId, PaidType>
        {
            { PaymentAppId.Cash, new PaidType { IconName = "\uf0d6" } },
            { PaymentAppId.InternalCard, new PaidType { IconName = "\uf2c2" } },
            { PaymentAppId.CARD_VIB, new PaidType { IconName = "\uf09d" } },
            { PaymentAppId.CARD_TECOM, new PaidType { IconName = "\uf09d" } }
        };
    }

    public class PaidType
    {
        /// <summary>
        /// A glyph character of the icon font, not an image file name.
        /// </summary>
        public string IconName { get; set; }
    }
}
