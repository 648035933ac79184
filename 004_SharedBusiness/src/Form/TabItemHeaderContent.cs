/*
 * Builds a bottom-bar tab header in code from an icon label, a text label and a badge label. The
 * icon and text follow this control's bindable properties through bindings whose source is the
 * control itself. The badge is not bound; only the BadgeNumber change callback drives it, calling
 * UpdateBadge to show or hide it and set its text. The icon and the badge share one grid cell, so
 * the badge overlays the icon.
 */
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Business.Form
{
    /// <summary>
    /// A tab of a bottom bar: an icon-font glyph over a text, and a count at the icon's corner
    /// while BadgeNumber is above zero.
    /// </summary>
    public class TabItemHeaderContent : ContentView
    {
        public static readonly BindableProperty IconTextProperty = BindableProperty.Create(nameof(IconText), typeof(string), typeof(TabItemHeaderContent), null);
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(TabItemHeaderContent), Color.Default);
        public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(double), typeof(TabItemHeaderContent), 16d);
        /// <summary>
        /// The icon font is bindable and defaults to the light icon font, so a tab can switch
        /// IconText to a glyph from another icon font.
        /// </summary>
        public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(nameof(IconFontFamily), typeof(string), typeof(TabItemHeaderContent), FontFamilyCore.FontAwesome5ProLight);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TabItemHeaderContent), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TabItemHeaderContent), Color.Default);
        /// <summary>
        /// The callback fires only on a change, so the default of 0 never calls UpdateBadge; the
        /// badge starts hidden because of its own IsVisible = false instead.
        /// </summary>
        public static readonly BindableProperty BadgeNumberProperty = BindableProperty.Create(nameof(BadgeNumber), typeof(int), typeof(TabItemHeaderContent), 0,
            propertyChanged: (bindable, oldValue, newValue) => ((TabItemHeaderContent)bindable).UpdateBadge());

        /// <summary>
        /// Kept as a field because UpdateBadge must reach it. The constructor builds it before
        /// BadgeNumber can be set on the instance.
        /// </summary>
        private readonly Label _badge;

        public TabItemHeaderContent()
        {
            var icon = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            icon.SetBinding(Label.TextProperty, new Binding(nameof(IconText), source: this));
            icon.SetBinding(Label.TextColorProperty, new Binding(nameof(IconColor), source: this));
            icon.SetBinding(Label.FontSizeProperty, new Binding(nameof(IconSize), source: this));
            icon.SetBinding(Label.FontFamilyProperty, new Binding(nameof(IconFontFamily), source: this));

            // Small white text on red. End and Start place it at the top-right of the shared grid
            // cell, and it is added after the icon, so it is drawn above it.
            _badge = new Label
            {
                IsVisible = false,
                FontSize = FontDimen.Small,
                TextColor = Color.White,
                BackgroundColor = Color.Red,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start
            };

            // The tab text is small, stays on one line and is cut at its end; only its text and
            // color are bound.
            var text = new Label
            {
                FontSize = FontDimen.Small,
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalTextAlignment = TextAlignment.Center
            };
            text.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            text.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));

            // Thickness(0, 6) gives 6 above and below, and Spacing puts 2 between the icon cell
            // and the text. The grid is centred so the icon sits above the centred text.
            Content = new StackLayout
            {
                Spacing = 2,
                Padding = new Thickness(0, 6),
                Children =
                {
                    new Grid { HorizontalOptions = LayoutOptions.Center, Children = { icon, _badge } },
                    text
                }
            };
        }

        public string IconText
        {
            get => (string)GetValue(IconTextProperty);
            set => SetValue(IconTextProperty, value);
        }

        public Color IconColor
        {
            get => (Color)GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }

        public double IconSize
        {
            get => (double)GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        public string IconFontFamily
        {
            get => (string)GetValue(IconFontFamilyProperty);
            set => SetValue(IconFontFamilyProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public int BadgeNumber
        {
            get => (int)GetValue(BadgeNumberProperty);
            set => SetValue(BadgeNumberProperty, value);
        }

        /// <summary>
        /// Any number above zero shows the badge with its digits; for example, 3 shows "3". Zero or
        /// a negative number hides the badge and clears its text, so no old count stays on a hidden
        /// badge.
        /// </summary>
        private void UpdateBadge()
        {
            _badge.IsVisible = BadgeNumber > 0;
            _badge.Text = BadgeNumber > 0 ? BadgeNumber.ToString() : null;
        }
    }
}
