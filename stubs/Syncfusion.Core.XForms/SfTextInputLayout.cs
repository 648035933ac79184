// Stand-in for Syncfusion.Xamarin.Core's SfTextInputLayout: a ContentView that shows, one under the
// other, a Label with the hint, the leading view beside the input view (the Entry), and a Label with
// the error text while HasError is set, else the helper text. Colours and styles are only kept.
using Xamarin.Forms;

namespace Syncfusion.XForms.TextInputLayout
{
    public enum ContainerType
    {
        Filled,
        Outlined
    }

    public enum ViewPosition
    {
        Inside
    }

    /// <summary>The font and colour of one of the layout's labels.</summary>
    public class LabelStyle
    {
        public Color Color { get; set; }
        public double FontSize { get; set; }
        public FontAttributes FontAttributes { get; set; }
    }

    [ContentProperty(nameof(InputView))]
    public class SfTextInputLayout : ContentView
    {
        public static readonly BindableProperty InputViewProperty = BindableProperty.Create(nameof(InputView), typeof(View), typeof(SfTextInputLayout), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfTextInputLayout)bindable).UpdateRow());
        public static readonly BindableProperty LeadingViewProperty = BindableProperty.Create(nameof(LeadingView), typeof(View), typeof(SfTextInputLayout), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfTextInputLayout)bindable).UpdateRow());
        /// <summary>
        /// The hint stays a plain Label above the row; Syncfusion's SfTextInputLayout shows it
        /// inside the input area and floats it up when the field has focus or text.
        /// </summary>
        public static readonly BindableProperty HintProperty = BindableProperty.Create(nameof(Hint), typeof(string), typeof(SfTextInputLayout), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfTextInputLayout)bindable)._hintLabel.Text = (string)newValue);
        public static readonly BindableProperty HelperTextProperty = BindableProperty.Create(nameof(HelperText), typeof(string), typeof(SfTextInputLayout), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfTextInputLayout)bindable).UpdateAssistiveText());
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(SfTextInputLayout), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfTextInputLayout)bindable).UpdateAssistiveText());
        public static readonly BindableProperty HasErrorProperty = BindableProperty.Create(nameof(HasError), typeof(bool), typeof(SfTextInputLayout), false,
            propertyChanged: (bindable, oldValue, newValue) => ((SfTextInputLayout)bindable).UpdateAssistiveText());
        public static readonly BindableProperty ContainerTypeProperty = BindableProperty.Create(nameof(ContainerType), typeof(ContainerType), typeof(SfTextInputLayout), ContainerType.Filled);
        public static readonly BindableProperty OutlineCornerRadiusProperty = BindableProperty.Create(nameof(OutlineCornerRadius), typeof(double), typeof(SfTextInputLayout), 0d);
        public static readonly BindableProperty FocusedColorProperty = BindableProperty.Create(nameof(FocusedColor), typeof(Color), typeof(SfTextInputLayout), Color.Default);
        public static readonly BindableProperty UnfocusedColorProperty = BindableProperty.Create(nameof(UnfocusedColor), typeof(Color), typeof(SfTextInputLayout), Color.Default);
        public static readonly BindableProperty ErrorColorProperty = BindableProperty.Create(nameof(ErrorColor), typeof(Color), typeof(SfTextInputLayout), Color.Default);
        public static readonly BindableProperty InputViewPaddingProperty = BindableProperty.Create(nameof(InputViewPadding), typeof(Thickness), typeof(SfTextInputLayout), default(Thickness));
        public static readonly BindableProperty LeadingViewPositionProperty = BindableProperty.Create(nameof(LeadingViewPosition), typeof(ViewPosition), typeof(SfTextInputLayout), ViewPosition.Inside);
        public static readonly BindableProperty CharMaxLengthProperty = BindableProperty.Create(nameof(CharMaxLength), typeof(int), typeof(SfTextInputLayout), int.MaxValue);
        /// <summary>
        /// ShowCharCount and CharMaxLength are only stored here: no counter is shown and the text
        /// length is never checked, whereas Syncfusion's SfTextInputLayout can show a character
        /// counter against CharMaxLength when ShowCharCount is set.
        /// </summary>
        public static readonly BindableProperty ShowCharCountProperty = BindableProperty.Create(nameof(ShowCharCount), typeof(bool), typeof(SfTextInputLayout), false);
        public static readonly BindableProperty HintLabelStyleProperty = BindableProperty.Create(nameof(HintLabelStyle), typeof(LabelStyle), typeof(SfTextInputLayout), null);

        readonly Label _hintLabel = new Label();
        readonly StackLayout _row = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        readonly Label _assistiveLabel = new Label();

        public SfTextInputLayout()
        {
            Content = new StackLayout
            {
                Spacing = 0,
                Children = { _hintLabel, _row, _assistiveLabel }
            };
        }

        public View InputView
        {
            get => (View)GetValue(InputViewProperty);
            set => SetValue(InputViewProperty, value);
        }

        public View LeadingView
        {
            get => (View)GetValue(LeadingViewProperty);
            set => SetValue(LeadingViewProperty, value);
        }

        public string Hint
        {
            get => (string)GetValue(HintProperty);
            set => SetValue(HintProperty, value);
        }

        public string HelperText
        {
            get => (string)GetValue(HelperTextProperty);
            set => SetValue(HelperTextProperty, value);
        }

        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }

        public bool HasError
        {
            get => (bool)GetValue(HasErrorProperty);
            set => SetValue(HasErrorProperty, value);
        }

        public ContainerType ContainerType
        {
            get => (ContainerType)GetValue(ContainerTypeProperty);
            set => SetValue(ContainerTypeProperty, value);
        }

        public double OutlineCornerRadius
        {
            get => (double)GetValue(OutlineCornerRadiusProperty);
            set => SetValue(OutlineCornerRadiusProperty, value);
        }

        public Color FocusedColor
        {
            get => (Color)GetValue(FocusedColorProperty);
            set => SetValue(FocusedColorProperty, value);
        }

        public Color UnfocusedColor
        {
            get => (Color)GetValue(UnfocusedColorProperty);
            set => SetValue(UnfocusedColorProperty, value);
        }

        public Color ErrorColor
        {
            get => (Color)GetValue(ErrorColorProperty);
            set => SetValue(ErrorColorProperty, value);
        }

        public Thickness InputViewPadding
        {
            get => (Thickness)GetValue(InputViewPaddingProperty);
            set => SetValue(InputViewPaddingProperty, value);
        }

        public ViewPosition LeadingViewPosition
        {
            get => (ViewPosition)GetValue(LeadingViewPositionProperty);
            set => SetValue(LeadingViewPositionProperty, value);
        }

        public int CharMaxLength
        {
            get => (int)GetValue(CharMaxLengthProperty);
            set => SetValue(CharMaxLengthProperty, value);
        }

        public bool ShowCharCount
        {
            get => (bool)GetValue(ShowCharCountProperty);
            set => SetValue(ShowCharCountProperty, value);
        }

        public LabelStyle HintLabelStyle
        {
            get => (LabelStyle)GetValue(HintLabelStyleProperty);
            set => SetValue(HintLabelStyleProperty, value);
        }

        void UpdateRow()
        {
            _row.Children.Clear();
            if (LeadingView != null)
            {
                _row.Children.Add(LeadingView);
            }

            if (InputView != null)
            {
                _row.Children.Add(InputView);
            }
        }

        void UpdateAssistiveText()
        {
            _assistiveLabel.Text = HasError ? ErrorText : HelperText;
        }
    }
}
