using System.Collections.Generic;
using Shared.Business.Storage.Constant;

namespace Shared.Business.Storage
{
    /// <summary>Values one screen leaves for the next, for this run of the app.</summary>
    public static class ParameterStore
    {
        private static readonly Dictionary<ParameterStoreKey, object> Values = new Dictionary<ParameterStoreKey, object>();

        public static void Set<T>(ParameterStoreKey key, T value)
        {
            Values[key] = value;
        }
    }
}
