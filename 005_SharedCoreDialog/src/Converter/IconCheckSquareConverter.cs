using System;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Core.Converter
{
    /// <summary>
    /// A checked state to the Font Awesome glyph of a check box: check-square for true, square for
    /// false.
    /// </summary>
    public class IconCheckSquareConverter : IValueConverter
    {
        private const string CheckSquare = "\uF14A";
        private const string Square = "\uF0C8";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? CheckSquare : Square;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
