namespace Shared.Core.Extender
{
    public static class ObjectExtender
    {
        /// <summary>
        /// The value as T, or T's default when it is null or of another type, so callers can
        /// test the result with a pattern instead of catching a cast error.
        /// </summary>
        public static T CastObject<T>(this object value)
        {
            return value is T result ? result : default;
        }
    }
}
