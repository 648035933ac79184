/*
 * Binds an icon's glyph and color. Each setter raises PropertyChanged only when the value changes,
 * so repeating the same value notifies nothing.
 */
using Xamarin.Forms;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// A font icon: Source is the glyph.
    /// </summary>
    public class IconViewModel : ViewViewModel
    {
        private string _source;
        private Color _iconColor;

        public string Source
        {
            get => _source;
            set => SetProperty(ref _source, value);
        }

        public Color IconColor
        {
            get => _iconColor;
            set => SetProperty(ref _iconColor, value);
        }
    }
}
