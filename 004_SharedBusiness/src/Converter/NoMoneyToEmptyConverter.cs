/*
 * Hides the exact string "0k" by returning an empty string. Every other value, of any type, passes
 * through unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Business.Converter
{
    public class NoMoneyToEmptyConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // The == operator on strings compares ordinally and is case-sensitive, so "0K" or "
            // 0k" is still shown as is.
            if (value is string formValue && formValue == "0k")
            {
                return string.Empty;
            }

            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }   
}
