// Stand-in for Syncfusion.Xamarin.SfListView: SfListView is a Xamarin.Forms ListView whose rows are
// made from ItemsSource and ItemTemplate (a view template is put into a ViewCell), so the text device
// lists them. A tapped row raises ItemTapped and runs TapCommand with an ItemTappedEventArgs, and a tap
// gesture on the row's view gets the tap too; the last row coming into view (the device's scroll)
// runs LoadMoreCommand. The look settings are only kept.
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum ItemType
    {
        Record
    }

    public enum SelectionMode
    {
        None,
        Multiple
    }

    public enum Orientation
    {
        Horizontal,
        Vertical
    }

    public enum AutoFitMode
    {
        Height,
        DynamicHeight
    }

    public enum TouchGesture
    {
        Tap
    }

    public enum LoadMoreOption
    {
        AutoOnScroll
    }

    public class ItemTappedEventArgs : EventArgs
    {
        internal ItemTappedEventArgs(object itemData)
        {
            ItemData = itemData;
        }

        public object ItemData { get; }

        /// <summary>
        /// Always Record here, as this stub has no group headers, headers or footers; Syncfusion's
        /// SfListView reports those kinds too when one of them is tapped.
        /// </summary>
        public ItemType ItemType => ItemType.Record;
    }

    /// <summary>How the items are arranged.</summary>
    public abstract class LayoutBase
    {
    }

    /// <summary>The items in SpanCount columns.</summary>
    public class GridLayout : LayoutBase
    {
        public int SpanCount { get; set; }
    }

    public class SfListView : Xamarin.Forms.ListView
    {
        public static new readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SfListView)bindable).UpdateRowTemplate());
        /// <summary>
        /// SelectionMode is only stored here and does not change what the base ListView does on a
        /// tap, whereas Syncfusion's SfListView with SelectionMode None selects nothing.
        /// </summary>
        public static new readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfListView), SelectionMode.None);
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(SfListView), null);
        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(SfListView), null);
        public static readonly BindableProperty LoadMoreOptionProperty = BindableProperty.Create(nameof(LoadMoreOption), typeof(LoadMoreOption), typeof(SfListView), LoadMoreOption.AutoOnScroll);
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfListView), false);
        /// <summary>
        /// Orientation and LayoutManager are only stored: rows always form one vertical list,
        /// whereas Syncfusion's SfListView can lay items out horizontally or, with a GridLayout, in
        /// SpanCount columns.
        /// </summary>
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(Orientation), typeof(SfListView), Orientation.Vertical);
        public static readonly BindableProperty AutoFitModeProperty = BindableProperty.Create(nameof(AutoFitMode), typeof(AutoFitMode), typeof(SfListView), AutoFitMode.Height);
        public static readonly BindableProperty SelectionGestureProperty = BindableProperty.Create(nameof(SelectionGesture), typeof(TouchGesture), typeof(SfListView), TouchGesture.Tap);
        public static readonly BindableProperty SelectionBackgroundColorProperty = BindableProperty.Create(nameof(SelectionBackgroundColor), typeof(Color), typeof(SfListView), Color.Default);
        public static readonly BindableProperty ItemSizeProperty = BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(SfListView), 0d);
        public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create(nameof(ItemSpacing), typeof(Thickness), typeof(SfListView), default(Thickness));
        public static readonly BindableProperty FooterSizeProperty = BindableProperty.Create(nameof(FooterSize), typeof(double), typeof(SfListView), 0d);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(SfListView), default(Thickness));
        public static readonly BindableProperty IsScrollBarVisibleProperty = BindableProperty.Create(nameof(IsScrollBarVisible), typeof(bool), typeof(SfListView), true);
        /// <summary>
        /// IsScrollingEnabled is only stored here, so setting it to false does not stop the list
        /// from scrolling, unlike in Syncfusion's SfListView.
        /// </summary>
        public static readonly BindableProperty IsScrollingEnabledProperty = BindableProperty.Create(nameof(IsScrollingEnabled), typeof(bool), typeof(SfListView), true);
        public static readonly BindableProperty LayoutManagerProperty = BindableProperty.Create(nameof(LayoutManager), typeof(LayoutBase), typeof(SfListView), null);

        public SfListView()
        {
            base.ItemTapped += OnRowTapped;
            ItemAppearing += OnRowAppearing;
        }

        public new event EventHandler<ItemTappedEventArgs> ItemTapped;

        /// <summary>The template of an item: a view, or a cell as a ListView takes it.</summary>
        public new DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public new SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        /// <summary>Run with the ItemTappedEventArgs of a tapped row.</summary>
        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }

        public ICommand LoadMoreCommand
        {
            get => (ICommand)GetValue(LoadMoreCommandProperty);
            set => SetValue(LoadMoreCommandProperty, value);
        }

        public LoadMoreOption LoadMoreOption
        {
            get => (LoadMoreOption)GetValue(LoadMoreOptionProperty);
            set => SetValue(LoadMoreOptionProperty, value);
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public AutoFitMode AutoFitMode
        {
            get => (AutoFitMode)GetValue(AutoFitModeProperty);
            set => SetValue(AutoFitModeProperty, value);
        }

        public TouchGesture SelectionGesture
        {
            get => (TouchGesture)GetValue(SelectionGestureProperty);
            set => SetValue(SelectionGestureProperty, value);
        }

        public Color SelectionBackgroundColor
        {
            get => (Color)GetValue(SelectionBackgroundColorProperty);
            set => SetValue(SelectionBackgroundColorProperty, value);
        }

        public double ItemSize
        {
            get => (double)GetValue(ItemSizeProperty);
            set => SetValue(ItemSizeProperty, value);
        }

        public Thickness ItemSpacing
        {
            get => (Thickness)GetValue(ItemSpacingProperty);
            set => SetValue(ItemSpacingProperty, value);
        }

        public double FooterSize
        {
            get => (double)GetValue(FooterSizeProperty);
            set => SetValue(FooterSizeProperty, value);
        }

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public bool IsScrollBarVisible
        {
            get => (bool)GetValue(IsScrollBarVisibleProperty);
            set => SetValue(IsScrollBarVisibleProperty, value);
        }

        public bool IsScrollingEnabled
        {
            get => (bool)GetValue(IsScrollingEnabledProperty);
            set => SetValue(IsScrollingEnabledProperty, value);
        }

        public LayoutBase LayoutManager
        {
            get => (LayoutBase)GetValue(LayoutManagerProperty);
            set => SetValue(LayoutManagerProperty, value);
        }

        /// <summary>
        /// Gives the base ListView a template of cells. It is never a DataTemplateSelector, as a ListView
        /// that keeps its cells refuses a new template after one.
        /// </summary>
        void UpdateRowTemplate()
        {
            var template = ItemTemplate;
            SetValue(ItemsView<Cell>.ItemTemplateProperty, template == null ? null : new DataTemplate(() => CreateRow(template)));
        }

        Cell CreateRow(DataTemplate template)
        {
            if (template is DataTemplateSelector selector)
            {
                return new RowCell(selector, this);
            }

            var content = template.CreateContent();
            return content as Cell ?? new RowCell { View = (View)content };
        }

        /// <summary>AutoOnScroll: the last row coming into view asks for more.</summary>
        void OnRowAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var rows = ((ITemplatedItemsView<Cell>)this).TemplatedItems;
            var command = LoadMoreCommand;
            if (rows.Count > 0 && rows[rows.Count - 1].BindingContext == e.Item && command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }

        void OnRowTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            var args = new ItemTappedEventArgs(e.Item);
            ItemTapped?.Invoke(this, args);
            var command = TapCommand;
            if (command != null && command.CanExecute(args))
            {
                command.Execute(args);
            }
        }

        /// <summary>
        /// A row made of a view; with a template selector, the view comes from the template chosen for
        /// the row's item. A tap on the row is also a tap on the view's tap gesture.
        /// </summary>
        sealed class RowCell : ViewCell
        {
            readonly DataTemplateSelector _selector;
            readonly BindableObject _container;

            public RowCell()
            {
            }

            public RowCell(DataTemplateSelector selector, BindableObject container)
            {
                _selector = selector;
                _container = container;
            }

            protected override void OnBindingContextChanged()
            {
                if (_selector != null && BindingContext != null)
                {
                    var content = _selector.SelectTemplate(BindingContext, _container).CreateContent();
                    View = content as View ?? (content as ViewCell)?.View;
                }

                base.OnBindingContextChanged();
            }

            protected override void OnTapped()
            {
                base.OnTapped();
                View?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault()?.SendTapped(View);
            }
        }
    }
}
