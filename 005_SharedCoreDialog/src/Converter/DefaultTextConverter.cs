/*
 * Shows a placeholder in place of missing text. A value that is not a string also gets
 * DefaultText. Binding back throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Core.Converter
{
    /// <summary>A text, or DefaultText when the text is null or blank.</summary>
    public class DefaultTextConverter : IValueConverter
    {
        public string DefaultText { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For example, "   " gives DefaultText, while " a " is returned with its spaces kept.
            return value is string text && !string.IsNullOrWhiteSpace(text) ? text : DefaultText;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
