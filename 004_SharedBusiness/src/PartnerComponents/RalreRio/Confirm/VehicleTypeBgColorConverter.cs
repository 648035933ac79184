/*
 * Gives a vehicle type card's background: a light tint of the core brand colour when the card is
 * the chosen type, white otherwise, from either a single bool or a card-and-chosen-type pair.
 */
using System;
using System.Globalization;
using Shared.Business.Components.Home.BookConfirm;
using Xamarin.Forms;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    /// <summary>The background of a vehicle type card: a tint of the brand colour for the chosen type, white for the others.</summary>
    public class VehicleTypeBgColorConverter : IValueConverter, IMultiValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return GetColor(value is bool isSelected && isSelected);
        }

        /// <summary>
        /// Uses the text colour converter's IsSelected, so the background and the text agree on
        /// which card is chosen.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return GetColor(VehicleTypeTextColorConverter.IsSelected(values));
        }

        /// <summary>
        /// Binding back is not supported; both ConvertBack overloads return null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }

        private static Color GetColor(bool isSelected)
        {
            return isSelected ? Shared.Core.Resources.Colors.Primary.MultiplyAlpha(0.15) : Color.White;
        }
    }
}
