/*
 * Casts double to float, losing precision; out-of-range values become infinity.
 */
namespace Shared.Core.Extender
{
    public static class DoubleExtender
    {
        public static float Float(this double value)
        {
            return (float)value;
        }
    }
}
