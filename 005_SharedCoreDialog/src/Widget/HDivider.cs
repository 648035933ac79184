using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// A horizontal line one unit high. Its colour is BackgroundColor, or Color when that is set.
    /// </summary>
    public class HDivider : BoxView
    {
        public HDivider()
        {
            HeightRequest = 1;
            BackgroundColor = Color.FromHex("#E0E0E0");
        }
    }
}
