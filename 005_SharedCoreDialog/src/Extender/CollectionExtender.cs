using System.Collections.Generic;
using System.Linq;

namespace Shared.Core.Extender
{
    public static class CollectionExtender
    {
        /// <summary>True for a null sequence as well as for one without items.</summary>
        public static bool Empty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }
    }
}
