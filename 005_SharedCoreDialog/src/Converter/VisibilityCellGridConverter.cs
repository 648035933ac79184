using System;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Core.Converter
{
    /// <summary>
    /// A bool to a grid row height or column width: the ConverterParameter's size (e.g. "15") for
    /// true, 0 for false, so a hidden cell takes no room.
    /// </summary>
    public class VisibilityCellGridConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? new GridLength(System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture)) : new GridLength(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
