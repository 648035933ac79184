using System;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Core.Converter
{
    /// <summary>
    /// The height of a grid list from its item count: ItemSpan items a row, RowHeight a row.
    /// </summary>
    public class ListHeightRequestConverter : IValueConverter
    {
        public int ItemSpan { get; set; } = 1;

        public double RowHeight { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var count = value is int i ? i : 0;
            var rows = (count + ItemSpan - 1) / ItemSpan;
            return rows * RowHeight;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
