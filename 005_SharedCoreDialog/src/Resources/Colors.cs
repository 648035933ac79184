/*
 * Shared app colours as static Xamarin.Forms colours, each parsed once from its hex string.
 */
using Xamarin.Forms;

namespace Shared.Core.Resources
{
    public class Colors
    {
        public static Color Primary { get; } = Color.FromHex("#1565C0");
        public static Color Second { get; } = Color.FromHex("#FF8F00");
        public static Color TextColor { get; } = Color.FromHex("#212121");
    }
}
