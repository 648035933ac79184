using System;
using System.Globalization;
using System.Linq;
using Shared.Core.Extender;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Shared.Core.Utilities
{
    /// <summary>
    /// Formatting and device queries. The members that act on the UI or the platform live in
    /// the other part of this class.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>Vietnamese grouping: a dot between thousands and a comma before decimals.</summary>
        private static readonly NumberFormatInfo VndFormat = new NumberFormatInfo
        {
            NumberGroupSeparator = ".",
            NumberDecimalSeparator = ","
        };

        public static bool iOS => Device.RuntimePlatform == Device.iOS;

        /// <summary>The screen width in device-independent units, the unit of the layouts.</summary>
        public static double DeviceWidth =>
            DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;

        /// <summary>The build number of the running app; 0 when the platform's build string is not a number.</summary>
        public static int VersionCode => int.TryParse(AppInfo.BuildString, out var code) ? code : 0;

        public static bool IsDebug()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }

        public static bool IsNetConnected()
        {
            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }

        /// <summary>True for an absolute http or https link; local names and blanks are not image paths.</summary>
        public static bool IsValidImagePath(string path)
        {
            return Uri.TryCreate(path, UriKind.Absolute, out var uri)
                   && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>A zero on either axis is treated as no position, as in PositionExtender.IsOrigin.</summary>
        public static bool IsOrigin(double lat, double lng)
        {
            return lat.Equals(0) || lng.Equals(0);
        }

        /// <summary>The great-circle distance in kilometres.</summary>
        public static double CalculateDistance(double lat1, double lng1, double lat2, double lng2)
        {
            return Location.CalculateDistance(lat1, lng1, lat2, lng2, DistanceUnits.Kilometers);
        }

        /// <summary>Opens the phone's dialer on the number; a blank number opens nothing.</summary>
        public static void CallPhone(string phone)
        {
            if (!string.IsNullOrWhiteSpace(phone))
                PhoneDialer.Open(phone.Trim());
        }

        /// <summary>
        /// An amount in thousands with a "k", the style of the fare labels: 45000 gives "45k",
        /// 45500 gives "45,5k" and 0 gives "0k".
        /// </summary>
        public static string FormatMoney(this int money)
        {
            return (money / 1000d).ToString("#,##0.#", VndFormat) + "k";
        }

        /// <summary>A fare in thousands, as the vehicle cards show it: 45000 gives "45k".</summary>
        public static string FormatMoneyByThousand(int money)
        {
            return money.FormatMoney();
        }

        /// <summary>An amount in dong with a "đ", e.g. 150000 gives "150.000đ".</summary>
        public static string FormatVndMoney(double money)
        {
            return money.ToString("#,##0", VndFormat) + "đ";
        }

        /// <summary>An amount in dong with the currency name, e.g. 150000 gives "150.000 VNĐ".</summary>
        public static string FormatMoneyByVnd(double money)
        {
            return money.ToString("#,##0", VndFormat) + " VNĐ";
        }

        /// <summary>
        /// Groups thousands with commas, e.g. 1500000 gives "1,500,000"; RemoveCharNotNumber reads
        /// it back.
        /// </summary>
        public static string FormatNumber(this int number)
        {
            return number.ToString("#,##0", CultureInfo.InvariantCulture);
        }

        /// <summary>Only the digits 0-9 of the text; null stays null.</summary>
        public static string RemoveCharNotNumber(this string text)
        {
            return text == null ? null : new string(text.Where(c => c >= '0' && c <= '9').ToArray());
        }

        /// <summary>Unix seconds as a local date in the given format.</summary>
        public static string ConvertLongToDay(long seconds, string format = "dd/MM/yyyy")
        {
            return seconds.Second2DateTime().ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>Unix seconds as a local date and time down to the minute, "dd/MM/yyyy HH:mm".</summary>
        public static string ConvertLongToDayHour(long seconds)
        {
            return seconds.Second2DateTime().ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
        }

        /// <summary>Unix seconds as a local date and time down to the second, "dd/MM/yyyy HH:mm:ss".</summary>
        public static string ConvertLongToDatetime(long seconds)
        {
            return seconds.Second2DateTime().ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
