using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// A vertical line one unit wide. Its colour is BackgroundColor, or Color when that is set.
    /// </summary>
    public class VDivider : BoxView
    {
        public VDivider()
        {
            WidthRequest = 1;
            BackgroundColor = Color.FromHex("#E0E0E0");
        }
    }
}
