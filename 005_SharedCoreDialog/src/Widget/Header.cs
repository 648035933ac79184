/*
 * Draws a fixed-width glyph label at the start of a bar and wires a tap gesture on that label to
 * the header's Command through a binding. The tappable area is therefore the 48-unit glyph cell,
 * not the whole bar. Glyph and colour follow IconName and IconColor through bindings whose source
 * is the header itself.
 */
using System.Windows.Input;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// The bar at the top of a page without navigation bar: an icon-font glyph (IconName, in
    /// IconColor) whose tap runs Command, usually going back.
    /// </summary>
    public class Header : ContentView
    {
        public static readonly BindableProperty IconNameProperty = BindableProperty.Create(nameof(IconName), typeof(string), typeof(Header), null);

        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(Header), Color.Default);

        /// <summary>
        /// Unlike the Command of AlertView or TextButton, this one has no propertyChanged hook. The
        /// tap gesture is created in the constructor in every case, and while Command is null a tap
        /// does nothing.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Header), null);

        public Header()
        {
            var icon = new Label
            {
                WidthRequest = 48,
                FontSize = FontDimen.Large,
                FontFamily = FontFamilyCore.FontAwesome5ProLight,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            icon.SetBinding(Label.TextProperty, new Binding(nameof(IconName), source: this));
            icon.SetBinding(Label.TextColorProperty, new Binding(nameof(IconColor), source: this));
            var tap = new TapGestureRecognizer();
            // Binding rather than copying the value lets later Command changes reach the gesture.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            icon.GestureRecognizers.Add(tap);
            Content = icon;
        }

        public string IconName
        {
            get => (string)GetValue(IconNameProperty);
            set => SetValue(IconNameProperty, value);
        }

        public Color IconColor
        {
            get => (Color)GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
