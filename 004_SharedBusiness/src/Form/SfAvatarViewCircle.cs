/*
 * Extends the Syncfusion avatar so that its size, corner radius and picture are each set by a
 * single bindable value. Size sets both the width and height requests, XCornerRadius is copied to
 * CornerRadius, and ImageUrl and ImageDefault together choose ImageSource. That choice is made
 * again whenever either image property changes.
 */
using Shared.Core.Utilities;
using Syncfusion.XForms.AvatarView;
using Xamarin.Forms;

namespace Shared.Business.Form
{
    /// <summary>
    /// A round picture of Size: the picture at ImageUrl, or ImageDefault while there is none.
    /// </summary>
    public class SfAvatarViewCircle : SfAvatarView
    {
        /// <summary>
        /// Property-changed callbacks run only when the value changes, so the default of -1 never
        /// reaches the size requests until Size is set. Setting 40, for example, makes the view ask
        /// for 40 by 40.
        /// </summary>
        public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(double), typeof(SfAvatarViewCircle), -1d,
            propertyChanged: (bindable, oldValue, newValue) => ((SfAvatarViewCircle)bindable).UpdateSize());
        /// <summary>
        /// CornerRadius copies this value as given; nothing here ties it to Size.
        /// </summary>
        public static readonly BindableProperty XCornerRadiusProperty = BindableProperty.Create(nameof(XCornerRadius), typeof(double), typeof(SfAvatarViewCircle), 0d,
            propertyChanged: (bindable, oldValue, newValue) => ((SfAvatarViewCircle)bindable).CornerRadius = (double)newValue);
        public static readonly BindableProperty XTintColorProperty = BindableProperty.Create(nameof(XTintColor), typeof(Color), typeof(SfAvatarViewCircle), Color.Default);
        public static readonly BindableProperty ImageDefaultProperty = BindableProperty.Create(nameof(ImageDefault), typeof(string), typeof(SfAvatarViewCircle), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfAvatarViewCircle)bindable).UpdateImage());
        public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(nameof(ImageUrl), typeof(string), typeof(SfAvatarViewCircle), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfAvatarViewCircle)bindable).UpdateImage());

        public double Size
        {
            get => (double)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public double XCornerRadius
        {
            get => (double)GetValue(XCornerRadiusProperty);
            set => SetValue(XCornerRadiusProperty, value);
        }

        /// <summary>The tint of the default picture.</summary>
        public Color XTintColor
        {
            get => (Color)GetValue(XTintColorProperty);
            set => SetValue(XTintColorProperty, value);
        }

        public string ImageDefault
        {
            get => (string)GetValue(ImageDefaultProperty);
            set => SetValue(ImageDefaultProperty, value);
        }

        public string ImageUrl
        {
            get => (string)GetValue(ImageUrlProperty);
            set => SetValue(ImageUrlProperty, value);
        }

        private void UpdateSize()
        {
            WidthRequest = Size;
            HeightRequest = Size;
        }

        /// <summary>
        /// ImageUrl is used only when Utils.IsValidImagePath accepts it; otherwise ImageDefault is
        /// used, so clearing ImageUrl falls back to the default picture. The chosen string becomes
        /// an ImageSource through the framework's implicit conversion from string.
        /// </summary>
        private void UpdateImage()
        {
            ImageSource = Utils.IsValidImagePath(ImageUrl) ? ImageUrl : ImageDefault;
        }
    }
}
