// Stand-in for FFImageLoading.Forms: CachedImage as a Xamarin.Forms Image with the loading
// options the XAML sets. Nothing is downloaded or drawn on the text device.
using System.Windows.Input;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public enum CacheType
    {
        /// <summary>
        /// Only All exists here; the library also defines None, Memory and Disk.
        /// </summary>
        All
    }

    public class CachedImage : Image
    {
        public static readonly BindableProperty ErrorCommandProperty = BindableProperty.Create(nameof(ErrorCommand), typeof(ICommand), typeof(CachedImage));
        public static readonly BindableProperty LoadingPlaceholderProperty = BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));
        public static readonly BindableProperty ErrorPlaceholderProperty = BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public ICommand ErrorCommand
        {
            get => (ICommand)GetValue(ErrorCommandProperty);
            set => SetValue(ErrorCommandProperty, value);
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ErrorPlaceholder
        {
            get => (ImageSource)GetValue(ErrorPlaceholderProperty);
            set => SetValue(ErrorPlaceholderProperty, value);
        }

        /// <summary>
        /// Plain properties here, so bindings can't target them, unlike the library's bindable
        /// ones.
        /// </summary>
        public bool DownsampleToViewSize { get; set; }
        public bool BitmapOptimizations { get; set; }
        public CacheType CacheType { get; set; }
    }
}
