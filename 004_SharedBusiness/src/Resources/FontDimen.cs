/*
 * Font sizes, copied from the core library except BodyPlus.
 */
namespace Shared.Business.Resources
{
    /// <summary>Font sizes in device-independent units, on the core library's scale.</summary>
    public class FontDimen
    {
        /// <summary>
        /// As constants, the core values are copied at build time, so a changed core size needs
        /// this project rebuilt.
        /// </summary>
        public const double Small = Core.Resources.FontDimen.Small;
        public const double SmallPlus = Core.Resources.FontDimen.SmallPlus;
        public const double MediumMinus = Core.Resources.FontDimen.MediumMinus;
        public const double Medium = Core.Resources.FontDimen.Medium;
        public const double BodyPlus = 17;
        public const double MediumPlus = Core.Resources.FontDimen.MediumPlus;
    }
}
