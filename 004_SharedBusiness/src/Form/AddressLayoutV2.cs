/*
 * Builds an address row in code out of a left icon cell, the address text and a right icon. The
 * text, color and size of each label, and the right icon's visibility, are bound to this control's
 * own bindable properties, so setting a property in XAML, in code or through a binding updates the
 * row at once. Both taps go through Execute, which runs a command only when there is one and it
 * allows running. Subclasses set their presets in their constructors, which run after this
 * constructor has built the labels.
 */
using System.Windows.Input;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Business.Form
{
    /// <summary>
    /// An address row: an icon (with a small glyph over it), the address text and an icon at the
    /// right end. A tap on the row runs Command; a tap on the right icon runs RightCommand, or
    /// Command when the row has no RightCommand.
    /// </summary>
    public class AddressLayoutV2 : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(AddressLayoutV2), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(AddressLayoutV2), Color.Black);
        /// <summary>
        /// The address text defaults to the shared medium font size from the core resources.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(AddressLayoutV2), FontDimen.Medium);
        public static readonly BindableProperty LeftIconProperty = BindableProperty.Create(nameof(LeftIcon), typeof(string), typeof(AddressLayoutV2), null);
        public static readonly BindableProperty LeftIconColorProperty = BindableProperty.Create(nameof(LeftIconColor), typeof(Color), typeof(AddressLayoutV2), Colors.Primary);
        /// <summary>
        /// The left icon defaults to size 18 and the glyph over it to 10; the pickup and
        /// destination rows override the icon size in their constructors.
        /// </summary>
        public static readonly BindableProperty LeftIconSizeProperty = BindableProperty.Create(nameof(LeftIconSize), typeof(double), typeof(AddressLayoutV2), 18d);
        public static readonly BindableProperty LeftIconOverProperty = BindableProperty.Create(nameof(LeftIconOver), typeof(string), typeof(AddressLayoutV2), null);
        public static readonly BindableProperty LeftIconOverColorProperty = BindableProperty.Create(nameof(LeftIconOverColor), typeof(Color), typeof(AddressLayoutV2), Color.White);
        public static readonly BindableProperty LeftIconOverSizeProperty = BindableProperty.Create(nameof(LeftIconOverSize), typeof(double), typeof(AddressLayoutV2), 10d);
        public static readonly BindableProperty RightIconProperty = BindableProperty.Create(nameof(RightIcon), typeof(string), typeof(AddressLayoutV2), null);
        public static readonly BindableProperty RightIconColorProperty = BindableProperty.Create(nameof(RightIconColor), typeof(Color), typeof(AddressLayoutV2), Colors.Primary);
        /// <summary>
        /// False by default, so the right icon, and with it its tap, stays hidden until this is set
        /// to true, even when RightIcon holds a glyph.
        /// </summary>
        public static readonly BindableProperty IsVisibleRightProperty = BindableProperty.Create(nameof(IsVisibleRight), typeof(bool), typeof(AddressLayoutV2), false);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AddressLayoutV2), null);
        public static readonly BindableProperty RightCommandProperty = BindableProperty.Create(nameof(RightCommand), typeof(ICommand), typeof(AddressLayoutV2), null);

        public AddressLayoutV2()
        {
            // LeftIcon is drawn in the solid icon font. Each binding names this control as its
            // source, so the label follows the control's properties whatever the BindingContext
            // is.
            var leftIcon = new Label
            {
                FontFamily = FontFamilyCore.FontAwesome5Solid,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            leftIcon.SetBinding(Label.TextProperty, new Binding(nameof(LeftIcon), source: this));
            leftIcon.SetBinding(Label.TextColorProperty, new Binding(nameof(LeftIconColor), source: this));
            leftIcon.SetBinding(Label.FontSizeProperty, new Binding(nameof(LeftIconSize), source: this));

            // The overlaid glyph sets no FontFamily, so it uses the default font in bold, and
            // plain characters such as digits show as ordinary text.
            var leftIconOver = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            leftIconOver.SetBinding(Label.TextProperty, new Binding(nameof(LeftIconOver), source: this));
            leftIconOver.SetBinding(Label.TextColorProperty, new Binding(nameof(LeftIconOverColor), source: this));
            leftIconOver.SetBinding(Label.FontSizeProperty, new Binding(nameof(LeftIconOverSize), source: this));

            // Both labels sit in the one cell of this grid, centred on each other, and the overlay
            // is added last, so it is drawn on top. The fixed width of 30 keeps the text starting
            // at the same place whatever the icon size.
            var left = new Grid { WidthRequest = 30, Children = { leftIcon, leftIconOver } };

            // The text takes all the width left between the two 30-wide icon columns and shows one
            // line, cutting a long address at its end with an ellipsis.
            var text = new Label
            {
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            text.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            text.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            text.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));

            // The right icon uses the light icon font at a fixed size of 18, unlike the left icon,
            // whose size is bindable; only its text, color and visibility are bound.
            var rightIcon = new Label
            {
                FontFamily = FontFamilyCore.FontAwesome5ProLight,
                FontSize = 18,
                WidthRequest = 30,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            rightIcon.SetBinding(Label.TextProperty, new Binding(nameof(RightIcon), source: this));
            rightIcon.SetBinding(Label.TextColorProperty, new Binding(nameof(RightIconColor), source: this));
            rightIcon.SetBinding(IsVisibleProperty, new Binding(nameof(IsVisibleRight), source: this));
            var rightTap = new TapGestureRecognizer();
            // RightCommand is read when the tap happens, not when the row is built, so a command
            // bound or set later is still used.
            rightTap.Tapped += (sender, args) => Execute(RightCommand ?? Command);
            rightIcon.GestureRecognizers.Add(rightTap);

            var rowTap = new TapGestureRecognizer();
            // The recognizer is added to the ContentView itself, so the whole row area answers
            // this tap.
            rowTap.Tapped += (sender, args) => Execute(Command);
            GestureRecognizers.Add(rowTap);

            // Spacing 0 leaves the two fixed 30-wide columns as the only gap between the icons and
            // the text.
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Children = { left, text, rightIcon }
            };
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

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public string LeftIcon
        {
            get => (string)GetValue(LeftIconProperty);
            set => SetValue(LeftIconProperty, value);
        }

        public Color LeftIconColor
        {
            get => (Color)GetValue(LeftIconColorProperty);
            set => SetValue(LeftIconColorProperty, value);
        }

        public double LeftIconSize
        {
            get => (double)GetValue(LeftIconSizeProperty);
            set => SetValue(LeftIconSizeProperty, value);
        }

        public string LeftIconOver
        {
            get => (string)GetValue(LeftIconOverProperty);
            set => SetValue(LeftIconOverProperty, value);
        }

        public Color LeftIconOverColor
        {
            get => (Color)GetValue(LeftIconOverColorProperty);
            set => SetValue(LeftIconOverColorProperty, value);
        }

        public double LeftIconOverSize
        {
            get => (double)GetValue(LeftIconOverSizeProperty);
            set => SetValue(LeftIconOverSizeProperty, value);
        }

        public string RightIcon
        {
            get => (string)GetValue(RightIconProperty);
            set => SetValue(RightIconProperty, value);
        }

        public Color RightIconColor
        {
            get => (Color)GetValue(RightIconColorProperty);
            set => SetValue(RightIconColorProperty, value);
        }

        public bool IsVisibleRight
        {
            get => (bool)GetValue(IsVisibleRightProperty);
            set => SetValue(IsVisibleRightProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public ICommand RightCommand
        {
            get => (ICommand)GetValue(RightCommandProperty);
            set => SetValue(RightCommandProperty, value);
        }

        /// <summary>
        /// Runs the command with a null parameter only when CanExecute(null) returns true. With a
        /// null command the test yields null, which is not equal to true, so a tap with nothing
        /// bound does nothing.
        /// </summary>
        private static void Execute(ICommand command)
        {
            if (command?.CanExecute(null) == true)
            {
                command.Execute(null);
            }
        }
    }
}
