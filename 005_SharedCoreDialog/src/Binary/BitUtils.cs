namespace Shared.Core.Binary
{
    public static class BitUtils
    {
        /// <summary>True when every bit of state is set in value.</summary>
        public static bool IsFlag<T>(this T value, T state) where T : struct, System.Enum
        {
            return value.HasFlag(state);
        }
    }
}
