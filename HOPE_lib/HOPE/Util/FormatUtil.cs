/*
 * Conversion helpers for text output: unit codes, compact date strings, joined and split lists,
 * null placeholders and localized yes/no words.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HOPE.Types;

namespace HOPE.Util
{
    public static class FormatUtil
    {
        public static string ToUnitString(Code unit)
        {
            if (unit != null && !string.IsNullOrEmpty(unit.code)) return unit.code;
            else return "";
        }

        /// <summary>
        /// Expects exactly eight characters: four for the year, then two for the month and two for
        /// the day. Any other length returns a default Date. A part that fails to parse stays 0,
        /// because TryParse writes 0 on failure.
        /// </summary>
        [Obsolete("moved to Date class")]
        public static Date ToDate(string s)
        {
            Date ret = new Date();
            if (s.Length == 8)
            {
                int.TryParse(s.Substring(0,4), out ret.year);
                int.TryParse(s.Substring(4, 2), out ret.month);
                int.TryParse(s.Substring(6, 2), out ret.day);
            }
            return ret;
        }

        [Obsolete("Use ToSeparatedString")]
        public static string ToCommaString<T>(this IList<T> arr)
        { return ToSeparatedString<T>(arr); }

        /// <summary>
        /// Puts the separator before every item except the first among those ExistingItems yields;
        /// no items give an empty string.
        /// </summary>
        public static string ToSeparatedString<T>(IEnumerable<T> arr, string separator = ", ")
        {
            StringBuilder sb = new StringBuilder();
            bool first = true;
            foreach (T t in arr.ExistingItems())
            {
                if (!first) sb.Append(separator);
                sb.Append(t);
                first = false;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Null or empty input gives an empty list; otherwise each part is trimmed, so "a , b"
        /// gives "a" and "b".
        /// </summary>
        public static List<string> ToList(string separated_string, string separator = ",")
        {
            List<string> ret = new List<string>();
            if (!string.IsNullOrEmpty(separated_string))
            {
                string[] strings = separated_string.Split(new string[] { separator }, StringSplitOptions.None);
                foreach (string s in strings.ExistingItems())
                {
                    ret.Add(s.Trim());
                }
            }
            return ret;
        }

        public static string Safe(this string s)
        {
            return s ?? "-";
        }

        /// <summary>
        /// Swedish words only for the sv language code; any other code gives English.
        /// </summary>
        public static string YesNo(this bool val, Code language)
        {
            if (language == LanguageCodes.sv)
                return val ? "Ja" : "Nej";
            else return val ? "Yes" : "No";
        }
    }
}
