/*
 * Turns a Label into an icon. Its extra bindable properties copy each new value into Text,
 * TextColor or FontSize from their propertyChanged callbacks, and the constructor sets the font
 * family to the icon font. The copying goes one way only, so setting Text directly is not seen by
 * TextIcon. A non-null Command makes CommandTap attach a tap gesture.
 */
using System.Windows.Input;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// A glyph of the icon font, drawn as a Label: TextIcon is the glyph, Color its colour and Size
    /// its font size. A Command makes the icon tappable.
    /// </summary>
    public class JIcon : Label
    {
        public static readonly BindableProperty TextIconProperty = BindableProperty.Create(nameof(TextIcon), typeof(string), typeof(JIcon), null,
            propertyChanged: (bindable, oldValue, newValue) => ((JIcon)bindable).Text = (string)newValue);

        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(JIcon), Color.Default,
            propertyChanged: (bindable, oldValue, newValue) => ((JIcon)bindable).TextColor = (Color)newValue);

        /// <summary>
        /// The callback runs only when the value changes. While Size keeps its -1 default, FontSize
        /// is never touched and the Label's own size applies.
        /// </summary>
        public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(double), typeof(JIcon), -1d,
            propertyChanged: (bindable, oldValue, newValue) => ((JIcon)bindable).FontSize = (double)newValue);

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(JIcon), null,
            propertyChanged: CommandTap.OnCommandChanged);


        public JIcon()
        {
            // This is set in the constructor, so a FontFamily given afterwards in XAML or code
            // still overrides it.
            FontFamily = FontFamilyCore.FontAwesome5ProLight;
        }

        public string TextIcon
        {
            get => (string)GetValue(TextIconProperty);
            set => SetValue(TextIconProperty, value);
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public double Size
        {
            get => (double)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
