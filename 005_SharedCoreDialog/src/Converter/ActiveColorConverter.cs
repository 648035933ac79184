/*
 * Picks one of two colours set in XAML from a bound bool. Binding back throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Core.Converter
{
    /// <summary>A bool to a colour: Active for true, InActive for anything else.</summary>
    public class ActiveColorConverter : IValueConverter
    {
        public Color Active { get; set; }

        public Color InActive { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true gives Active. Null, false and the string "true" all give InActive.
            return value is bool b && b ? Active : InActive;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
