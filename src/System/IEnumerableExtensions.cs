using System.Collections.Generic;
using System.Linq;

namespace System
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// False for null and for a sequence with no element.
        /// </summary>
        public static bool HasVal<T>(this IEnumerable<T> source)
            => source != null && source.Any();
    }
}
