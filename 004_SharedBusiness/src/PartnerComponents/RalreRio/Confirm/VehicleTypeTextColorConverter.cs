using System;
using System.Globalization;
using Shared.Business.Components.Home.BookConfirm;
using Xamarin.Forms;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    /// <summary>
    /// The text colour of a vehicle type card: the brand colour for the chosen type, black for the
    /// others. Takes the card's selection (a bool), or the card's item and the chosen type.
    /// </summary>
    public class VehicleTypeTextColorConverter : IValueConverter, IMultiValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return GetColor(value is bool isSelected && isSelected);
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return GetColor(IsSelected(values));
        }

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
            return isSelected ? Shared.Core.Resources.Colors.Primary : Color.Black;
        }

        /// <summary>values: the card's vehicle type, then the chosen one; the same vehicle id is the chosen card.</summary>
        internal static bool IsSelected(object[] values)
        {
            if (values == null || values.Length < 2) return false;
            if (!(values[0] is VehicleTypeModel item) || !(values[1] is VehicleTypeModel active)) return false;
            return item.Model != null && active.Model != null && item.Model.VehicleId == active.Model.VehicleId;
        }
    }
}
