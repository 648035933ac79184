/*
 * Turns a bound promotion into a bool: true only when the value is a PromotionStore with a
 * non-blank code.
 */
using Shared.Business.Storage.Constant;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Business.Converter
{
    public class IsValidPromotionConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Null, other types, and codes made only of whitespace all give false.
            if (value is PromotionStore promotion && !string.IsNullOrWhiteSpace(promotion.Code))
            {
                return true;
            }

            return false;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }   
}
