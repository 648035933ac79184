using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// An Image that the platform tints with TintColor; the default colour leaves it untinted.
    /// </summary>
    public class JImage : Image
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(JImage), Color.Default);

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }
    }
}
