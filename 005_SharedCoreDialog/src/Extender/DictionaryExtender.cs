using System.Collections.Generic;

namespace Shared.Core.Extender
{
    public static class DictionaryExtender
    {
        /// <summary>The value under key, or TValue's default when the key is absent.</summary>
        public static TValue TryGet<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? value : default;
        }

        /// <summary>Adds the value, or replaces the one already under key.</summary>
        public static void Put<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary[key] = value;
        }
    }
}
