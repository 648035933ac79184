/*
 * Builds a two-label button inside a JFrame. The icon label's glyph, colour and font family follow
 * IconText, IconColor and IconFontFamily, and the text label follows Text, TextColor and
 * TextAttributes. Both labels sit in one centred StackLayout whose direction follows Orientation.
 * Every binding uses the button itself as source, so values set on the button reach the labels
 * regardless of BindingContext. The first non-null Command makes CommandTap attach a tap gesture
 * to the whole frame, and later Command values flow into it through its binding.
 */
using System.Windows.Input;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// A button drawn as a JFrame around an icon-font glyph and a text, side by side or stacked
    /// (Orientation); a tap runs Command.
    /// </summary>
    public class IconTextButton : JFrame
    {
        public static readonly BindableProperty IconTextProperty = BindableProperty.Create(nameof(IconText), typeof(string), typeof(IconTextButton), null);

        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(IconTextButton), Color.Default);

        /// <summary>
        /// Defaults to the same icon font that JIcon and Header use. Changing it affects only the
        /// icon label, never the text label.
        /// </summary>
        public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(nameof(IconFontFamily), typeof(string), typeof(IconTextButton), FontFamilyCore.FontAwesome5ProLight);

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(IconTextButton), null);

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(IconTextButton), Color.Default);

        public static readonly BindableProperty TextAttributesProperty = BindableProperty.Create(nameof(TextAttributes), typeof(FontAttributes), typeof(IconTextButton), FontAttributes.None);

        /// <summary>
        /// Horizontal, the default, puts the icon before the text. Vertical stacks the icon above
        /// the text, because the icon is the stack's first child.
        /// </summary>
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(IconTextButton), StackOrientation.Horizontal);

        /// <summary>
        /// CommandTap attaches the tap only on the first non-null value, so a button that is never
        /// given a command adds no gesture of its own.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(IconTextButton), null,
            propertyChanged: CommandTap.OnCommandChanged);


        public IconTextButton()
        {
            var icon = new Label
            {
                FontSize = FontDimen.MediumPlus,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            icon.SetBinding(Label.TextProperty, new Binding(nameof(IconText), source: this));
            icon.SetBinding(Label.TextColorProperty, new Binding(nameof(IconColor), source: this));
            icon.SetBinding(Label.FontFamilyProperty, new Binding(nameof(IconFontFamily), source: this));

            var text = new Label
            {
                FontSize = FontDimen.Medium,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            text.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            text.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            text.SetBinding(Label.FontAttributesProperty, new Binding(nameof(TextAttributes), source: this));

            // With Center options the stack keeps its natural size, so any extra width of the
            // button becomes space around the pair instead of stretching them.
            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Children = { icon, text }
            };
            layout.SetBinding(StackLayout.OrientationProperty, new Binding(nameof(Orientation), source: this));
            Content = layout;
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

        public FontAttributes TextAttributes
        {
            get => (FontAttributes)GetValue(TextAttributesProperty);
            set => SetValue(TextAttributesProperty, value);
        }

        public StackOrientation Orientation
        {
            get => (StackOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
