/*
 * Lets callers enumerate a possibly null sequence as empty; ExistingItems also skips null
 * elements. Both are lazy iterators.
 */
using System.Collections.Generic;

namespace HOPE.Util
{
    public static class NullSafe
    {
        public static IEnumerable<T> Items<T>(this IEnumerable<T> list)
        {
            if (list != null)
            {
                foreach (var k in list) yield return k;
            }
        }

        public static IEnumerable<T> ExistingItems<T>(this IEnumerable<T> list)
        {
            foreach (var k in Items(list)) if (k != null) yield return k;
        }
    }
}
