using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// An Entry without the platform's underline; Padding is the space the platform keeps around
    /// the text.
    /// </summary>
    public class JEntry : Entry
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(JEntry), default(Thickness));

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }
    }
}
