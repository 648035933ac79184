// Stand-in for Syncfusion.Xamarin.Core's SfAvatarView: a ContentView holding an Image of ImageSource.
// The text device prints its image when it shows a picture, not one of the app's icons.
using Xamarin.Forms;

namespace Syncfusion.XForms.AvatarView
{
    public enum ContentType
    {
        Custom
    }

    public class SfAvatarView : ContentView
    {
        public static readonly BindableProperty ContentTypeProperty = BindableProperty.Create(nameof(ContentType), typeof(ContentType), typeof(SfAvatarView), ContentType.Custom);
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(SfAvatarView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfAvatarView)bindable)._image.Source = (ImageSource)newValue);
        /// <summary>
        /// BorderColor and CornerRadius are only stored here and nothing reads them; Syncfusion's
        /// SfAvatarView draws a border in BorderColor and rounds its corners by CornerRadius.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(SfAvatarView), Color.Default);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(SfAvatarView), 0d);

        readonly Image _image = new Image { Aspect = Aspect.AspectFill };

        public SfAvatarView()
        {
            Content = _image;
        }

        public ContentType ContentType
        {
            get => (ContentType)GetValue(ContentTypeProperty);
            set => SetValue(ContentTypeProperty, value);
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
