using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// A Frame without shadow whose border has a width (BorderWidth, drawn by the platform).
    /// </summary>
    public class JFrame : Frame
    {
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(float), typeof(JFrame), 1f);

        public JFrame()
        {
            HasShadow = false;
        }

        public float BorderWidth
        {
            get => (float)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }
    }
}
