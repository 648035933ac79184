/*
 * Holds the app's named colours as static properties, most as fixed hex values and a few copied
 * from the core library's brand colours.
 */
using Xamarin.Forms;

namespace Shared.Business.Resources
{
    /// <summary>The app's colours; Primary and Second are the core library's brand colours.</summary>
    public class Colors
    {
        /// <summary>
        /// Primary, Second, BookingButton and ConfirmPromotionAccept take the core value once, when
        /// this class is first used; a later change to the core value does not reach them.
        /// </summary>
        public static Color Primary { get; } = Core.Resources.Colors.Primary;
        public static Color Second { get; } = Core.Resources.Colors.Second;
        public static Color RedMain { get; } = Color.FromHex("#D32F2F");
        public static Color ColorYellowMain { get; } = Color.FromHex("#FFC107");
        public static Color BookingButton { get; } = Core.Resources.Colors.Primary;
        public static Color TextColorDark { get; } = Color.FromHex("#212121");
        public static Color TextColorGray { get; } = Color.FromHex("#757575");
        public static Color ColorGray { get; } = Color.FromHex("#9E9E9E");
        public static Color ColorGrayLight { get; } = Color.FromHex("#E0E0E0");
        public static Color GrayDark { get; } = Color.FromHex("#616161");
        public static Color BgLight { get; } = Color.FromHex("#F5F5F5");
        public static Color BgLightBlue { get; } = Color.FromHex("#E3F2FD");
        /// <summary>
        /// Holds the same value as BgLightBlue; changing one leaves the other as it is.
        /// </summary>
        public static Color ColorDrawerActive { get; } = Color.FromHex("#E3F2FD");
        /// <summary>
        /// Holds the same value as GrayDark.
        /// </summary>
        public static Color ConfirmPromotionTextColor { get; } = Color.FromHex("#616161");
        public static Color ConfirmPromotionAccept { get; } = Core.Resources.Colors.Primary;
        public static Color ConfirmPromotionCancel { get; } = Color.FromHex("#BDBDBD");
        public static Color GalteTixColorGray { get; } = Color.FromHex("#8A8A8A");
        public static Color GalteTixOrange { get; } = Color.FromHex("#FF6F00");
        /// <summary>
        /// Holds the same value as TextColorGray.
        /// </summary>
        public static Color JalbeTorColorGray { get; } = Color.FromHex("#757575");
        public static Color JalbeTorMenuInActive { get; } = Color.FromHex("#B0B0B0");
    }
}
