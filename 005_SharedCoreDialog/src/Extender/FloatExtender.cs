using System.Globalization;

namespace Shared.Core.Extender
{
    public static class FloatExtender
    {
        /// <summary>
        /// A distance in km with at most one decimal and a dot, e.g. 2.5 gives "2.5" and 3 gives
        /// "3"; the caller adds the unit.
        /// </summary>
        public static string FormatDistanceV2(this float distance)
        {
            return distance.ToString("0.#", CultureInfo.InvariantCulture);
        }
    }
}
