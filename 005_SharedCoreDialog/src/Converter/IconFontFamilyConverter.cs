using System;
using System.Globalization;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Converter
{
    /// <summary>
    /// A checked state to the icon font: the solid font for true, the light font for false, so a
    /// checked box is drawn filled.
    /// </summary>
    public class IconFontFamilyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? FontFamilyCore.FontAwesome5Solid : FontFamilyCore.FontAwesome5ProLight;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
