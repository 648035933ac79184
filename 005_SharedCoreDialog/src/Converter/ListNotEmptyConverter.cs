using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Core.Converter
{
    /// <summary>True for a list with at least one item, false for null or an empty list.</summary>
    public class ListNotEmptyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IEnumerable items && items.GetEnumerator().MoveNext();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
