using System;
using System.Collections.Generic;

namespace ZALTANO {
    public static class Extensions {
        public static bool Contains(this string source, string toCheck, StringComparison comp) {
            // A null source gives false, since a null comparison is never true.
            return source?.IndexOf(toCheck, comp) >= 0;
        }

        /// <summary>
        /// The value stored under key, or default (null) when the key is null or absent.
        /// </summary>
        public static TValue Lookup<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key) {
            TValue value;
            return key != null && dict.TryGetValue(key, out value) ? value : default(TValue);
        }
    }
}
