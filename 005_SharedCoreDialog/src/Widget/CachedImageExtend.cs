using FFImageLoading.Forms;
using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// A CachedImage that the platform tints with TintColor; the default colour leaves it untinted.
    /// </summary>
    public class CachedImageExtend : CachedImage
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(CachedImageExtend), Color.Default);

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }
    }
}
