/*
 * Builds a Frame with no padding or shadow around a centred Label. Colour, size and attributes
 * reach the label through bindings with the button as source. The label text is instead assigned
 * in UpdateText, which both the Text and AllCaps callbacks call, so the shown text is Text
 * transformed by AllCaps. A non-null Command makes CommandTap add a tap gesture to the frame.
 */
using System.Windows.Input;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// A button drawn as a rounded Frame around a centred Label; a tap runs Command. AllCaps shows
    /// Text in capitals.
    /// </summary>
    public class TextButton : Frame
    {
        /// <summary>
        /// Text is not bound to the label because the shown text may differ from it. Reading Text
        /// still returns the value as set, not the capitalised one.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextButton), null,
            propertyChanged: (bindable, oldValue, newValue) => ((TextButton)bindable).UpdateText());

        /// <summary>
        /// Changing AllCaps alone reruns UpdateText, so toggling it after Text is set updates the
        /// label at once.
        /// </summary>
        public static readonly BindableProperty AllCapsProperty = BindableProperty.Create(nameof(AllCaps), typeof(bool), typeof(TextButton), false,
            propertyChanged: (bindable, oldValue, newValue) => ((TextButton)bindable).UpdateText());

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TextButton), Color.Default);

        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double), typeof(TextButton), FontDimen.Medium);

        public static readonly BindableProperty TextAttributesProperty = BindableProperty.Create(nameof(TextAttributes), typeof(FontAttributes), typeof(TextButton), FontAttributes.None);

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TextButton), null,
            propertyChanged: CommandTap.OnCommandChanged);

        private readonly Label _label;

        public TextButton()
        {
            // Zero padding leaves the label edge to edge inside the frame.
            Padding = 0;
            HasShadow = false;
            _label = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            _label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            _label.SetBinding(Label.FontSizeProperty, new Binding(nameof(TextSize), source: this));
            _label.SetBinding(Label.FontAttributesProperty, new Binding(nameof(TextAttributes), source: this));
            Content = _label;
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool AllCaps
        {
            get => (bool)GetValue(AllCapsProperty);
            set => SetValue(AllCapsProperty, value);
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

        public FontAttributes TextAttributes
        {
            get => (FontAttributes)GetValue(TextAttributesProperty);
            set => SetValue(TextAttributesProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        private void UpdateText()
        {
            // ToUpper uses the current culture's casing rules, so "Send" with AllCaps becomes
            // "SEND". A null Text stays null through the ?. operator instead of throwing.
            _label.Text = AllCaps ? Text?.ToUpper() : Text;
        }
    }
}
