using System;

namespace ZALTANO {
    public static class Extensions {
        public static bool Contains(this string source, string toCheck, StringComparison comp) {
            // A null source gives false, since a null comparison is never true.
            return source?.IndexOf(toCheck, comp) >= 0;
        }
    }
}
