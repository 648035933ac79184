/*
 * Collects a date as three typed numeric fields inside a white card that the constructor builds
 * once and binds to the look properties below, so setting one of them later restyles the card in
 * place. Show writes a DateTime into the fields, keeps the caller's callback and makes the view
 * visible. The OK button runs Accept, which checks the typed text and, only when it passes, hides
 * the card and hands the callback zero-padded day, month and year strings in that order. The
 * cancel button hides the card without calling anyone. GetDateTimeSelected turns that three-string
 * list back into a DateTime, so callers use it inside their callback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Widget.datepicker
{
    /// <summary>
    /// A date picker shown as a dialog card over the page: the header, a day, a month and a year
    /// field under their column headers, and the cancel and OK buttons. Show opens it at a date;
    /// OK passes the chosen day, month and year to the caller, who reads the date back with
    /// GetDateTimeSelected. A day that does not exist, or a year before FromYear, keeps it open.
    /// </summary>
    public class SfDatePicker : ContentView
    {
        public static readonly BindableProperty PickerModeProperty = BindableProperty.Create(nameof(PickerMode), typeof(PickerMode), typeof(SfDatePicker), PickerMode.Dialog);

        /// <summary>
        /// The default 300 by 400 size goes to the card's WidthRequest and HeightRequest through
        /// the bindings at the end of the constructor, not to this view, so the view that holds the
        /// card can be larger than it.
        /// </summary>
        public static readonly BindableProperty PickerWidthProperty = BindableProperty.Create(nameof(PickerWidth), typeof(double), typeof(SfDatePicker), 300d);

        public static readonly BindableProperty PickerHeightProperty = BindableProperty.Create(nameof(PickerHeight), typeof(double), typeof(SfDatePicker), 400d);

        public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(SfDatePicker), null);

        public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(SfDatePicker), Colors.Primary);

        /// <summary>
        /// Becomes the height of the grid row that holds the Day, Month and Year headers, so the
        /// default gives a 40-unit row.
        /// </summary>
        public static readonly BindableProperty ColumnHeaderHeightProperty = BindableProperty.Create(nameof(ColumnHeaderHeight), typeof(double), typeof(SfDatePicker), 40d);

        /// <summary>
        /// Colors the text of the three entry fields; each field binds it in CreateField.
        /// </summary>
        public static readonly BindableProperty SelectedItemTextColorProperty = BindableProperty.Create(nameof(SelectedItemTextColor), typeof(Color), typeof(SfDatePicker), Colors.TextColor);

        public static readonly BindableProperty OKButtonTextColorProperty = BindableProperty.Create(nameof(OKButtonTextColor), typeof(Color), typeof(SfDatePicker), Colors.Primary);

        public static readonly BindableProperty CancelButtonTextColorProperty = BindableProperty.Create(nameof(CancelButtonTextColor), typeof(Color), typeof(SfDatePicker), Colors.TextColor);

        /// <summary>
        /// The lowest year Accept lets through: with the default 1900, a typed 1899 keeps the card
        /// open. No upper limit is checked.
        /// </summary>
        public static readonly BindableProperty FromYearProperty = BindableProperty.Create(nameof(FromYear), typeof(int), typeof(SfDatePicker), 1900);

        private readonly Entry _day;
        private readonly Entry _month;
        private readonly Entry _year;
        /// <summary>
        /// Set by Show and cleared by Close, so it is null whenever the card is hidden.
        /// </summary>
        private Action<IList<string>> _accepted;

        public SfDatePicker()
        {
            // Each field is numeric, and MaxLength stops typing after two digits for the day and
            // month and four for the year; the placeholder shows the expected format while a field
            // is empty.
            _day = CreateField("dd", 2);
            _month = CreateField("MM", 2);
            _year = CreateField("yyyy", 4);

            var header = new Label
            {
                Padding = 16,
                FontSize = FontDimen.MediumPlus,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White
            };
            // The bindings use this view as their source, so later changes to HeaderText or
            // HeaderBackgroundColor reach the header label without rebuilding it.
            header.SetBinding(Label.TextProperty, new Binding(nameof(HeaderText), source: this));
            header.SetBinding(VisualElement.BackgroundColorProperty, new Binding(nameof(HeaderBackgroundColor), source: this));

            var columns = new Grid
            {
                Padding = new Thickness(16, 0),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            // The first row follows ColumnHeaderHeight, and the Auto second row sizes itself to
            // the entry fields; the three Star columns split the width into equal thirds.
            columns.RowDefinitions[0].SetBinding(RowDefinition.HeightProperty, new Binding(nameof(ColumnHeaderHeight), source: this));
            columns.Children.Add(CreateColumnHeader(Strings.DatePickerDay), 0, 0);
            columns.Children.Add(CreateColumnHeader(Strings.DatePickerMonth), 1, 0);
            columns.Children.Add(CreateColumnHeader(Strings.DatePickerYear), 2, 0);
            columns.Children.Add(_day, 0, 1);
            columns.Children.Add(_month, 1, 1);
            columns.Children.Add(_year, 2, 1);

            // Cancel goes through Close, which forgets the callback, so the caller hears nothing
            // back from a cancelled picker.
            var cancel = CreateButton(Strings.BtnCancel, nameof(CancelButtonTextColor));
            cancel.Clicked += (sender, args) => Close();
            var ok = CreateButton(Strings.BtnOk, nameof(OKButtonTextColor));
            ok.Clicked += (sender, args) => Accept();

            // The bottom button row uses EndAndExpand, so when PickerHeight is taller than the
            // content it sits at the bottom of the card with its buttons on the right.
            var card = new Frame
            {
                Padding = 0,
                CornerRadius = 4,
                HasShadow = true,
                BackgroundColor = Color.White,
                Content = new StackLayout
                {
                    Spacing = 8,
                    Children =
                    {
                        header,
                        columns,
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            HorizontalOptions = LayoutOptions.End,
                            VerticalOptions = LayoutOptions.EndAndExpand,
                            Children = { cancel, ok }
                        }
                    }
                }
            };
            card.SetBinding(VisualElement.WidthRequestProperty, new Binding(nameof(PickerWidth), source: this));
            card.SetBinding(VisualElement.HeightRequestProperty, new Binding(nameof(PickerHeight), source: this));
            Content = card;
        }

        public PickerMode PickerMode
        {
            get => (PickerMode)GetValue(PickerModeProperty);
            set => SetValue(PickerModeProperty, value);
        }

        public double PickerWidth
        {
            get => (double)GetValue(PickerWidthProperty);
            set => SetValue(PickerWidthProperty, value);
        }

        public double PickerHeight
        {
            get => (double)GetValue(PickerHeightProperty);
            set => SetValue(PickerHeightProperty, value);
        }

        public string HeaderText
        {
            get => (string)GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }

        public Color HeaderBackgroundColor
        {
            get => (Color)GetValue(HeaderBackgroundColorProperty);
            set => SetValue(HeaderBackgroundColorProperty, value);
        }

        public double ColumnHeaderHeight
        {
            get => (double)GetValue(ColumnHeaderHeightProperty);
            set => SetValue(ColumnHeaderHeightProperty, value);
        }

        public Color SelectedItemTextColor
        {
            get => (Color)GetValue(SelectedItemTextColorProperty);
            set => SetValue(SelectedItemTextColorProperty, value);
        }

        public Color OKButtonTextColor
        {
            get => (Color)GetValue(OKButtonTextColorProperty);
            set => SetValue(OKButtonTextColorProperty, value);
        }

        public Color CancelButtonTextColor
        {
            get => (Color)GetValue(CancelButtonTextColorProperty);
            set => SetValue(CancelButtonTextColorProperty, value);
        }

        public int FromYear
        {
            get => (int)GetValue(FromYearProperty);
            set => SetValue(FromYearProperty, value);
        }

        /// <summary>
        /// Opens the picker at date; accepted receives the day, month and year chosen on OK and is
        /// not called on cancel.
        /// </summary>
        public void Show(DateTime date, Action<IList<string>> accepted)
        {
            // A second Show before OK replaces the stored callback, so only the latest caller
            // receives the result.
            _accepted = accepted;
            // The "dd" and "MM" formats pad to two digits, so day 5 appears as "05"; the invariant
            // culture keeps Western digits on every device.
            _day.Text = date.ToString("dd", CultureInfo.InvariantCulture);
            _month.Text = date.ToString("MM", CultureInfo.InvariantCulture);
            _year.Text = date.ToString("yyyy", CultureInfo.InvariantCulture);
            // No check against FromYear here: a date with an earlier year still opens, and only OK
            // refuses it.
            IsVisible = true;
        }

        /// <summary>
        /// The date of the day, month and year that Show passed on.
        /// </summary>
        public DateTime GetDateTimeSelected(IList<string> selected)
        {
            // The list is read in reverse, year from index 2, month from 1 and day from 0, to
            // match the day, month, year order Accept builds. Text that is not a number makes
            // int.Parse throw, and a day that does not exist in the month makes the DateTime
            // constructor throw.
            return new DateTime(int.Parse(selected[2], CultureInfo.InvariantCulture), int.Parse(selected[1], CultureInfo.InvariantCulture), int.Parse(selected[0], CultureInfo.InvariantCulture));
        }

        private void Accept()
        {
            // The null-conditional turns an empty field into an empty segment, so the joined text,
            // such as "//2001", then fails to parse. Trimming drops stray spaces around the typed
            // digits.
            var text = $"{_day.Text?.Trim()}/{_month.Text?.Trim()}/{_year.Text?.Trim()}";
            // With the invariant culture the "/" in the format matches the slash built above. "d"
            // and "M" take one or two digits, so a typed "5" parses like "05". Day 31 with month 4
            // fails because April has 30 days.
            if (!DateTime.TryParseExact(text, "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) || date.Year < FromYear)
            {
                // A rejected entry leaves the card open with its text untouched and shows no
                // message.
                return;
            }

            // Close sets _accepted to null, so the callback has to be copied first or it could not
            // be called afterwards.
            var accepted = _accepted;
            Close();
            // The strings are rebuilt from the parsed date rather than taken from the fields, so a
            // typed "5" reaches the caller as "05". If Show was never called, OK still closes the
            // card.
            accepted?.Invoke(new List<string>
            {
                date.ToString("dd", CultureInfo.InvariantCulture),
                date.ToString("MM", CultureInfo.InvariantCulture),
                date.ToString("yyyy", CultureInfo.InvariantCulture)
            });
        }

        private void Close()
        {
            _accepted = null;
            IsVisible = false;
        }

        private Entry CreateField(string placeholder, int maxLength)
        {
            var entry = new Entry
            {
                Placeholder = placeholder,
                MaxLength = maxLength,
                Keyboard = Keyboard.Numeric,
                HorizontalTextAlignment = TextAlignment.Center
            };
            entry.SetBinding(Entry.TextColorProperty, new Binding(nameof(SelectedItemTextColor), source: this));
            return entry;
        }

        private static Label CreateColumnHeader(string text) => new Label
        {
            Text = text,
            FontSize = FontDimen.Small,
            TextColor = Color.Gray,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        /// <summary>
        /// textColorPath names a property of this view. The button's TextColor follows that
        /// property through the binding, which lets cancel and OK each follow their own color.
        /// </summary>
        private Button CreateButton(string text, string textColorPath)
        {
            var button = new Button
            {
                Text = text,
                BackgroundColor = Color.Transparent
            };
            button.SetBinding(Button.TextColorProperty, new Binding(textColorPath, source: this));
            return button;
        }
    }
}
