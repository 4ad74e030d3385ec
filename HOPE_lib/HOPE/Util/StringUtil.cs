/*
 * Null-tolerant string conversions for text, numbers, codes, identifiers, names and weekdays that
 * return caller-chosen text when there is no value, plus a case-insensitive substring test.
 */
using System;
using HOPE.Types;

namespace HOPE.Util
{
    public static class StringUtil
    {
        /// <summary>
        /// A null null_string also falls back to "", so this never returns null.
        /// </summary>
        public static string ToString(this string s, string null_string = "")
        { return s ?? (null_string ?? ""); }

        /// <summary>
        /// The default format "0" prints whole numbers, so 2 gives "2"; null gives null_string.
        /// </summary>
        public static string ToString(this int? i, string null_string = "", string format = "0")
        { return i.HasValue ? i.Value.ToString( format) : null_string; }

        public static string ToString(double? x, string null_string, string format)
        {
            return x.HasValue ? x.Value.ToString(format) : null_string;
        }

        /// <summary>
        /// A null actual gives false even for an empty pattern; otherwise an empty pattern matches,
        /// and both sides are lowercased with the current culture.
        /// </summary>
        public static bool ContainsCaseInsensitive(this string actual, string pattern)
        {
            bool ret = false;
            if (actual != null)
            {
                if (string.IsNullOrEmpty(pattern))
                    ret = true;
                else ret = actual.ToLower().Contains(pattern.ToLower());
            }
            return ret;
        }

        /// <summary>
        /// A non-null code whose code text is null gives "", not null_string.
        /// </summary>
        public static string ToString(Code code, string null_string = "")
        { return code != null ? ToString(code.code,"") : null_string; }
        public static string ToString(Identifier id, string null_string = "")
        { return id != null ? ToString(id.value, "") : null_string; }
        public static string ToString(HumanName name, string null_string = "")
        { return name != null ? name.ToString() : null_string; }

        public static string ToString(DayOfWeek day)
        { return day.ToString(); }
        public static string ToString(DayOfWeek? day, string null_string = "")
        { return day.HasValue? day.ToString() : null_string; }
    }
}
