/*
 * Builds a shadowed, padded Frame around one Label whose glyph, colour, size, font family and
 * attributes follow the button's own properties. The bindings use the button as their source. On
 * each size allocation the corner radius is recomputed from the smaller side, so the frame stays
 * round as its size changes. A non-null Command makes CommandTap add a tap gesture.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// The round button floating over a map: IconText drawn with FontFamily, Size and IconColor on a
    /// white disc unless BackgroundColor is set; a tap runs Command.
    /// </summary>
    public class MapButton : Frame
    {
        public static readonly BindableProperty IconTextProperty = BindableProperty.Create(nameof(IconText), typeof(string), typeof(MapButton), null);

        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(MapButton), Color.Default);

        /// <summary>
        /// 20 is the icon's font size when Size is never set. The Frame's overall size follows from
        /// it plus the padding.
        /// </summary>
        public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(double), typeof(MapButton), 20d);

        /// <summary>
        /// The default is null, which leaves the label with its default font. Unlike JIcon, this
        /// button sets no icon font itself.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(MapButton), null);

        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(MapButton), FontAttributes.None);

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(MapButton), null,
            propertyChanged: CommandTap.OnCommandChanged);


        public MapButton()
        {
            // 10 units on every side set the gap between the glyph and the edge of the disc.
            Padding = 10;
            HasShadow = true;
            // This is assigned in the constructor, so a BackgroundColor applied afterwards from
            // XAML or by the caller replaces the white.
            BackgroundColor = Color.White;
            var icon = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            icon.SetBinding(Label.TextProperty, new Binding(nameof(IconText), source: this));
            icon.SetBinding(Label.TextColorProperty, new Binding(nameof(IconColor), source: this));
            icon.SetBinding(Label.FontSizeProperty, new Binding(nameof(Size), source: this));
            icon.SetBinding(Label.FontFamilyProperty, new Binding(nameof(FontFamily), source: this));
            icon.SetBinding(Label.FontAttributesProperty, new Binding(nameof(FontAttributes), source: this));
            Content = icon;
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

        public double Size
        {
            get => (double)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        public FontAttributes FontAttributes
        {
            get => (FontAttributes)GetValue(FontAttributesProperty);
            set => SetValue(FontAttributesProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>
        /// Keeps the button a disc whatever size the icon gives it.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The size is -1 until the first layout.
            if (width > 0 && height > 0)
            {
                // The radius is half the smaller side. A 44 by 44 button gives 22, a full circle.
                // A 60 by 44 button also gives 22, which rounds only the short ends into a pill.
                CornerRadius = (float)(Math.Min(width, height) / 2);
            }
        }
    }
}
