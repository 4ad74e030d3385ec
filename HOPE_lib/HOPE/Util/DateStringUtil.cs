using HOPE.Types;
using System;
using System.Text;
namespace HOPE.Util
{
	/// <summary>
	/// Translation of time elements to text
	/// </summary>
    public static class DateStringUtil
    {
        public static Code In = new Code("In");
        public static Code Days = new Code("Days");
        public static Code Hours = new Code("Hours");
        public static Code Minutes = new Code("Minutes");
        public static Code Seconds = new Code("Seconds");

        static MultiLanguageCodeSystem s_lexicon;
        /// <summary>
        /// Static constructor that initializes the mapping from text to code
        /// </summary>
        static DateStringUtil()
        {
            s_lexicon = new MultiLanguageCodeSystem();

            // Texts are "singular|plural" pairs; TimeString(elm, language, val) splits on '|'.
            s_lexicon.Set(new CodeableConcept() { coding = In, text = "Om" }, LanguageCodes.sv);
            s_lexicon.Set(new CodeableConcept() { coding = Days, text = "dag|dagar" }, LanguageCodes.sv);
            s_lexicon.Set(new CodeableConcept() { coding = Hours, text = "timme|timmar" }, LanguageCodes.sv);
            s_lexicon.Set(new CodeableConcept() { coding = Minutes, text = "minut|minuter" }, LanguageCodes.sv);
            s_lexicon.Set(new CodeableConcept() { coding = Seconds, text = "sekund|sekunder" }, LanguageCodes.sv);

            s_lexicon.Set(new CodeableConcept() { coding = In, text = "In" }, LanguageCodes.en);
            s_lexicon.Set(new CodeableConcept() { coding = Days, text = "day|days" }, LanguageCodes.en);
            s_lexicon.Set(new CodeableConcept() { coding = Hours, text = "hour|hours" }, LanguageCodes.en);
            s_lexicon.Set(new CodeableConcept() { coding = Minutes, text = "minute|minutes" }, LanguageCodes.en);
            s_lexicon.Set(new CodeableConcept() { coding = Seconds, text = "second|seconds" }, LanguageCodes.en);
        }

        /// <summary>
        /// Translation from code to text
        /// </summary>
        /// <param name="elm">Time element code</param>
        /// <param name="language">Language code</param>
        /// <returns>The time element text</returns>
        public static string TimeString(Code elm, Code language)
        {
            return s_lexicon.SafeLookup(elm, language).text;
        }

        /// <summary>
        /// Gets the time element text for the number value.
        /// </summary>
        /// <param name="elm">Time element code</param>
        /// <param name="language">Language code</param>
        /// <param name="val">Time element value</param>
        /// <returns>The time element singular or plural text matching the value </returns>
        public static string TimeString(Code elm, Code language, int val)
        {
            // A value of 1 picks the singular and anything else the plural: 1 "hour", 0 or 2
            // "hours", Swedish 2 "timmar".
            string s = s_lexicon.SafeLookup(elm, language).text;
            string[] strs = s.Split('|');
            if(strs.Length >= 2)
                s = val == 1 ? strs[0] : strs[1];
            return s;
        }

        /// <summary>
        /// Creates difference in time as a text in the given language.
        /// </summary>
        /// <param name="ts">Timespan</param>
        /// <param name="precision">Precision</param>
        /// <param name="language">Language code</param>
        /// <returns>The formatted string</returns>
        public static string TimeSpanString(TimeSpan ts, int precision, Code language)
        {
            double glob_total = ts.TotalSeconds;


            int n = 0;

            int day_val = -1;
            if (ts.TotalDays >= 1)
            {
                day_val = (ts.Days);
                n++;
            }

            int hour_val = -1;
            // Hours can be 0 yet still count: 1 day 5 minutes at precision 2 gives "1 day 0 hours
            // ".
            if (ts.TotalHours >= 1 && n < precision)
            {
                hour_val = (ts.Hours);
                n++;
            }

            int min_val = -1;
            if (ts.TotalMinutes >= 1 && n < precision)
            {
                min_val = (ts.Minutes);
                n++;
            }


            int sec_val = -1;
            // Under one second, seconds are always shown, even past precision: 0.4 s gives "0
            // seconds ".
            if (((ts.TotalSeconds >= 1 && n < precision) || glob_total < 1))
            {
                sec_val = (ts.Seconds);
                n++;
            }

            StringBuilder s = new StringBuilder();

            s.Append(TimeSpanElement(Days, day_val, language));
            s.Append(TimeSpanElement(Hours, hour_val, language));
            s.Append(TimeSpanElement(Minutes, min_val, language));
            s.Append(TimeSpanElement(Seconds, sec_val, language));
            return s.ToString();
        }

        /// <summary>
        /// Values below zero mark unused units and produce nothing. Each part ends with a space, so
        /// the full text does too.
        /// </summary>
        private static string TimeSpanElement(Code elm, int val, Code language)
        {
            StringBuilder s = new StringBuilder();
            if (val >= 0)
            {
                s.Append(val);
                s.Append(" ");
                s.Append(TimeString(elm, language, val));
                s.Append(" ");
            }
            return s.ToString();
        }

    }
}
