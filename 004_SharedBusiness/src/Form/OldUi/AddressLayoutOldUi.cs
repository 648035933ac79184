/*
 * Lays out three labels side by side and exposes plain properties that read and write those labels
 * directly. None of the properties is bindable, so each takes a value set in code or as a fixed
 * XAML attribute but cannot be the target of a binding.
 */
using Xamarin.Forms;

namespace Shared.Business.Form.OldUi
{
    /// <summary>
    /// An address row of the old look: an icon, the address text and an icon at the right end.
    /// </summary>
    public class AddressLayoutOldUi : ContentView
    {
        /// <summary>
        /// The field initializers run before the constructor, so the constructor can place these
        /// labels in the stack. Only the left icon's font family can be set, so the right icon
        /// keeps the label's default font.
        /// </summary>
        private readonly Label _icon = new Label { VerticalOptions = LayoutOptions.Center };
        private readonly Label _text = new Label { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.FillAndExpand };
        private readonly Label _rightIcon = new Label { VerticalOptions = LayoutOptions.Center };

        public AddressLayoutOldUi()
        {
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { _icon, _text, _rightIcon }
            };
        }

        public string IconName
        {
            get => _icon.Text;
            set => _icon.Text = value;
        }

        public string IconFontFamily
        {
            get => _icon.FontFamily;
            set => _icon.FontFamily = value;
        }

        public Color IconColor
        {
            get => _icon.TextColor;
            set => _icon.TextColor = value;
        }

        public double IconSize
        {
            get => _icon.FontSize;
            set => _icon.FontSize = value;
        }

        public string Text
        {
            get => _text.Text;
            set => _text.Text = value;
        }

        public string RightIcon
        {
            get => _rightIcon.Text;
            set => _rightIcon.Text = value;
        }

        public Color RightIconColor
        {
            get => _rightIcon.TextColor;
            set => _rightIcon.TextColor = value;
        }
    }
}
