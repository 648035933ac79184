// Stand-in for Syncfusion.Xamarin.SfComboBox: a ContentView holding a Button that shows the selected
// item and, under it, a ListView of the items that the Button opens and closes (the drop-down). A tap
// on a row selects that item and closes the list. Both show on the text device; looks are only kept.
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.XForms.ComboBox
{
    public enum MultiSelectMode
    {
        None,
        Token
    }

    public class SfComboBox : ContentView
    {
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SfComboBox), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfComboBox)bindable)._dropDown.ItemsSource = (IEnumerable)newValue);
        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(SfComboBox), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfComboBox)bindable).UpdateDisplay());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((SfComboBox)bindable).UpdateButton());
        /// <summary>
        /// ItemTemplate is only stored: the drop-down rows are TextCells bound to
        /// DisplayMemberPath, so a template that Syncfusion's SfComboBox would use for its items
        /// changes nothing here.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfComboBox), null);
        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double), typeof(SfComboBox), 0d);
        /// <summary>
        /// No clear button is ever shown, whatever ShowClearButton says; Syncfusion's SfComboBox
        /// offers one by default to empty the selection.
        /// </summary>
        public static readonly BindableProperty ShowClearButtonProperty = BindableProperty.Create(nameof(ShowClearButton), typeof(bool), typeof(SfComboBox), true);
        public static readonly BindableProperty ShowBorderProperty = BindableProperty.Create(nameof(ShowBorder), typeof(bool), typeof(SfComboBox), true);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(SfComboBox), Color.Default);
        /// <summary>
        /// Token mode is only stored here: a tap still replaces SelectedItem with the one tapped
        /// item, whereas Syncfusion's SfComboBox in Token mode lets several items be selected.
        /// </summary>
        public static readonly BindableProperty MultiSelectModeProperty = BindableProperty.Create(nameof(MultiSelectMode), typeof(MultiSelectMode), typeof(SfComboBox), MultiSelectMode.None);
        public static readonly BindableProperty ItemPaddingProperty = BindableProperty.Create(nameof(ItemPadding), typeof(Thickness), typeof(SfComboBox), default(Thickness));

        readonly Button _button = new Button();
        readonly Xamarin.Forms.ListView _dropDown = new Xamarin.Forms.ListView { IsVisible = false, SelectionMode = ListViewSelectionMode.None };

        public SfComboBox()
        {
            _button.Clicked += (sender, e) => _dropDown.IsVisible = !_dropDown.IsVisible;
            _dropDown.ItemTapped += (sender, e) =>
            {
                SelectedItem = e.Item;
                _dropDown.IsVisible = false;
            };
            UpdateDisplay();
            Content = new StackLayout
            {
                Spacing = 0,
                Children = { _button, _dropDown }
            };
        }

        public IEnumerable DataSource
        {
            get => (IEnumerable)GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        /// <summary>The path of the item's property shown for it; unset, the item itself is shown.</summary>
        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public double TextSize
        {
            get => (double)GetValue(TextSizeProperty);
            set => SetValue(TextSizeProperty, value);
        }

        public bool ShowClearButton
        {
            get => (bool)GetValue(ShowClearButtonProperty);
            set => SetValue(ShowClearButtonProperty, value);
        }

        public bool ShowBorder
        {
            get => (bool)GetValue(ShowBorderProperty);
            set => SetValue(ShowBorderProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public MultiSelectMode MultiSelectMode
        {
            get => (MultiSelectMode)GetValue(MultiSelectModeProperty);
            set => SetValue(MultiSelectModeProperty, value);
        }

        public Thickness ItemPadding
        {
            get => (Thickness)GetValue(ItemPaddingProperty);
            set => SetValue(ItemPaddingProperty, value);
        }

        string Path => string.IsNullOrEmpty(DisplayMemberPath) ? "." : DisplayMemberPath;

        void UpdateDisplay()
        {
            var path = Path;
            _dropDown.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new TextCell();
                cell.SetBinding(TextCell.TextProperty, path);
                return cell;
            });
            UpdateButton();
        }

        /// <summary>Shows the selected item's text as the Button's text.</summary>
        void UpdateButton()
        {
            var value = SelectedItem;
            if (Path != ".")
            {
                foreach (var name in Path.Split('.'))
                {
                    value = value?.GetType().GetProperty(name)?.GetValue(value);
                }
            }

            _button.Text = value?.ToString();
        }
    }
}
