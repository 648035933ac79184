using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Shared.Core.Extender
{
    public static partial class StringExtender
    {
        private static readonly Regex EmailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public static string Formats(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>Upper-cases only the first character; the rest is left as it is.</summary>
        public static string CapitalizeFirstChar(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return char.ToUpper(text[0]) + text.Substring(1);
        }

        /// <summary>True when the text is a well-formed JSON object or array.</summary>
        public static bool IsJson(this string text)
        {
            var trimmed = text.Trim();
            var isObject = trimmed.StartsWith("{") && trimmed.EndsWith("}");
            var isArray = trimmed.StartsWith("[") && trimmed.EndsWith("]");
            if (!isObject && !isArray)
            {
                return false;
            }

            try
            {
                JToken.Parse(trimmed);
                return true;
            }
            catch (JsonReaderException)
            {
                return false;
            }
        }

        /// <summary>"true" in any case gives true; anything else, null included, gives false.</summary>
        public static bool ParseBool(this string text)
        {
            return bool.TryParse(text, out var value) && value;
        }

        /// <summary>The integer in the text, or 0 when there is none.</summary>
        public static int ParseInt(this string text)
        {
            return int.TryParse(text, out var value) ? value : 0;
        }

        public static bool IsEmail(this string text)
        {
            return EmailPattern.IsMatch(text.Trim());
        }

        /// <summary>
        /// A server message ready to show: a blank one becomes a generic error text, so a dialog
        /// never opens empty.
        /// </summary>
        public static string GetServerString(this string message)
        {
            return string.IsNullOrWhiteSpace(message) ? Resources.Strings.ServerError : message;
        }

        /// <summary>
        /// Replaces count characters from start with mark, e.g. ("0912345678", 0, 7, '*') gives
        /// "*******678". A count of zero or less leaves the text unchanged.
        /// </summary>
        public static string CreateWaterMark(this string text, int start, int count, char mark)
        {
            var chars = text.ToCharArray();
            for (var i = start; i < start + count; i++)
            {
                chars[i] = mark;
            }

            return new string(chars);
        }
    }
}
