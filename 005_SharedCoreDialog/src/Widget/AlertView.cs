/*
 * Shows a padded banner whose single centred Label takes its text, colour and font size from the
 * view's own bindable properties. The bindings use the view itself as their source, so they work
 * whatever the BindingContext is. Setting Command hands the view to CommandTap, which attaches a
 * tap gesture bound back to Command the first time a non-null command arrives.
 */
using System.Windows.Input;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// A banner with a centred message (Text in TextColor and TextSize) on its BackgroundColor; a
    /// tap runs Command.
    /// </summary>
    public class AlertView : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(AlertView), null);

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(AlertView), Color.Default);

        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double), typeof(AlertView), FontDimen.SmallPlus);

        /// <summary>
        /// Only the first non-null value adds the tap. Later values reach the same gesture through
        /// its binding, and null leaves any existing gesture in place with no command to run.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AlertView), null,
            propertyChanged: CommandTap.OnCommandChanged);


        public AlertView()
        {
            // The two values mean 8 units on the left and right and 4 units on the top and bottom
            // around the label.
            Padding = new Thickness(8, 4);
            var label = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            label.SetBinding(Label.FontSizeProperty, new Binding(nameof(TextSize), source: this));
            Content = label;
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

        public double TextSize
        {
            get => (double)GetValue(TextSizeProperty);
            set => SetValue(TextSizeProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
