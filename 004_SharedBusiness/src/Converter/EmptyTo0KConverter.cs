/*
 * A one-way binding converter that shows a form value's text, or a formatted zero money amount
 * when that text is blank.
 */
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Shared.Business.Converter
{
    public class EmptyTo0KConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Any other input, including null or a different type, falls through to the zero
            // amount. Text made only of whitespace counts as blank.
            if (value is LabelLabelViewModel<string, string, double> formValue && !string.IsNullOrWhiteSpace(formValue.Text))
            {
                return formValue.Text;
            }

            return Utils.FormatMoney(0);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }   
}
