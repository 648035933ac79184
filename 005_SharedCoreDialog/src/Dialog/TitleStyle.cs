/*
 * Colour of a dialog's title; the primary colour unless set.
 */
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Dialog
{
    public class TitleStyle
    {
        public Color TextColor { get; set; } = Colors.Primary;
    }
}
