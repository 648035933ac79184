namespace Shared.Core.MVVM
{
    /// <summary>
    /// Reads the tapped item from a list's tap-command parameter: either the item itself or the
    /// ItemData of the list's tap event arguments. ItemData is read by name so that this library
    /// does not depend on that list control.
    /// </summary>
    internal static class TappedItem
    {
        public static bool TryGet<T>(object parameter, out T item)
        {
            var data = parameter is T ? parameter : parameter?.GetType().GetProperty("ItemData")?.GetValue(parameter);
            if (data is T value)
            {
                item = value;
                return true;
            }

            // Header, footer and group rows carry no item of the list's type.
            item = default;
            return false;
        }
    }
}
