// Stand-in for Syncfusion.Xamarin.SfRating: a ContentView with a row of ItemCount Buttons, "★" up to
// Value and "☆" after it; a tap on the n-th Button sets Value to n. Sizes and colours are only kept.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfRating.XForms
{
    /// <summary>The colours of the rated and unrated items.</summary>
    public class SfRatingSettings
    {
        public Color RatedFill { get; set; }
        public Color UnRatedFill { get; set; }
        public Color RatedStroke { get; set; }
        public Color UnRatedStroke { get; set; }
    }

    public class ValueEventArgs : EventArgs
    {
        internal ValueEventArgs(double value)
        {
            Value = value;
        }

        public double Value { get; }
    }

    public class SfRating : ContentView
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(SfRating), 0d, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((SfRating)bindable).OnValueChanged());
        public static readonly BindableProperty ItemCountProperty = BindableProperty.Create(nameof(ItemCount), typeof(int), typeof(SfRating), 5,
            propertyChanged: (bindable, oldValue, newValue) => ((SfRating)bindable).UpdateItems());
        public static readonly BindableProperty ItemSizeProperty = BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(SfRating), 0d);
        public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(SfRating), 0d);
        public static readonly BindableProperty RatingSettingsProperty = BindableProperty.Create(nameof(RatingSettings), typeof(SfRatingSettings), typeof(SfRating), null);

        readonly StackLayout _items = new StackLayout { Orientation = StackOrientation.Horizontal };

        public SfRating()
        {
            Content = _items;
            UpdateItems();
        }

        public event EventHandler<ValueEventArgs> ValueChanged;

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public int ItemCount
        {
            get => (int)GetValue(ItemCountProperty);
            set => SetValue(ItemCountProperty, value);
        }

        public double ItemSize
        {
            get => (double)GetValue(ItemSizeProperty);
            set => SetValue(ItemSizeProperty, value);
        }

        public double ItemSpacing
        {
            get => (double)GetValue(ItemSpacingProperty);
            set => SetValue(ItemSpacingProperty, value);
        }

        public SfRatingSettings RatingSettings
        {
            get => (SfRatingSettings)GetValue(RatingSettingsProperty);
            set => SetValue(RatingSettingsProperty, value);
        }

        void OnValueChanged()
        {
            UpdateTexts();
            ValueChanged?.Invoke(this, new ValueEventArgs(Value));
        }

        void UpdateItems()
        {
            _items.Children.Clear();
            for (int i = 1; i <= ItemCount; i++)
            {
                var rating = i;
                var item = new Button();
                item.Clicked += (sender, e) => Value = rating;
                _items.Children.Add(item);
            }

            UpdateTexts();
        }

        void UpdateTexts()
        {
            // A fractional Value fills each item whose index is below it, so a Value of 2.5 fills
            // three of five items; Syncfusion's SfRating can draw part of an item, which this stub
            // never does.
            for (int i = 0; i < _items.Children.Count; i++)
            {
                ((Button)_items.Children[i]).Text = i < Value ? "★" : "☆";
            }
        }
    }
}
