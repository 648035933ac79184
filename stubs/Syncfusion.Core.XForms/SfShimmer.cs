// Stand-in for Syncfusion.Xamarin.Core's SfShimmer: a ContentView that shows its CustomView (the grey
// placeholder shapes); the wave is not animated. ShimmerView is one such shape, a BoxView.
using Xamarin.Forms;

namespace Syncfusion.XForms.Shimmer
{
    public class SfShimmer : ContentView
    {
        public static readonly BindableProperty CustomViewProperty = BindableProperty.Create(nameof(CustomView), typeof(View), typeof(SfShimmer), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfShimmer)bindable).Content = (View)newValue);
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(SfShimmer), Color.Default);
        public static readonly BindableProperty WaveColorProperty = BindableProperty.Create(nameof(WaveColor), typeof(Color), typeof(SfShimmer), Color.Default);

        public View CustomView
        {
            get => (View)GetValue(CustomViewProperty);
            set => SetValue(CustomViewProperty, value);
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public Color WaveColor
        {
            get => (Color)GetValue(WaveColorProperty);
            set => SetValue(WaveColorProperty, value);
        }
    }

    public class ShimmerView : BoxView
    {
    }
}
