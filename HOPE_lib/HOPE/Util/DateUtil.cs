/*
 * Formats, parses, compares and converts DateTime values. ToLocalString and LocalTime convert UTC
 * into the zone whose id is TimeConverter.SETTimeZoneId, while UTCToLocal, LocalToUTC, LocalDate
 * and the methods named ...Obsolete use the machine's zone or a fixed offset. Comparison and
 * subtraction work on instants by going through UTC or DateTimeOffset, and the public format
 * fields are shared state read by every formatting overload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using HOPE.Types;

namespace HOPE.Util
{
    public static class DateUtil
    {
        public static string DateTimeFormat = "yyyy-MM-dd HH:mm";
        public static string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// These arrays copy the default strings once, when the class initializes, so reassigning
        /// DateTimeFormat or DateFormat later does not change what parsing accepts.
        /// </summary>
        public static string[] DateTimeFormats = new string[] {DateTimeFormat, "yyyyMMdd HHmm", "yyMMdd HHmm", "MMdd HHmm", "HHmm", "MMdd HH"};
        public static string[] DateFormats = new string[] {DateFormat, "yyyyMMdd", "yyMMdd", "MMdd"};
        public static string[] TimeFormats = new string[] { "HHmm"};

        [Obsolete("Use version without timezone")]
        public static string ToLocalString(DateTime? utc, TimeSpan timezone, bool include_time = false)
        {
            // LocalTime(utc, timezone) does not use timezone; its result is formatted as it is, not
            // converted again. A null input yields an empty string.
            return utc.HasValue ? ToString(LocalTime(utc.GetValueOrDefault(), timezone), include_time) : ToLocalString(utc, include_time);
        }

        [Obsolete("Use version without timezone")]
        public static string ToLocalStringObsolete(DateTime? utc, TimeSpan timezone, bool include_time = false)
        {
            // LocalTimeObsolete adds the offset and marks the result Local, so the later
            // ToLocalTime call leaves it unchanged and the offset is applied once.
            return utc.HasValue ? ToLocalStringObsolete(LocalTimeObsolete(utc.GetValueOrDefault(), timezone), include_time) : ToLocalString(utc, include_time);
        }

        public static string ToLocalString(DateTime? utc, bool include_time = false)
        {
            return include_time ? ToLocalString(utc, DateTimeFormat) : ToLocalString(utc, DateFormat);
        }

        [Obsolete("Use version without timezone")]
        public static string ToLocalStringObsolete(DateTime? utc, bool include_time = false)
        {
            return include_time ? ToLocalStringObsolete(utc, DateTimeFormat) : ToLocalStringObsolete(utc, DateFormat);
        }

        /// <summary>
        /// Converts into the SETTimeZoneId zone through LocalTime before formatting; null yields an
        /// empty string, whereas ToString returns null.
        /// </summary>
        public static string ToLocalString(DateTime? utc, string format)
        {
            string s = "";
            if (utc.HasValue)
            {
                s = LocalTime(utc.Value).ToString(format);
            }

            return s;
        }

        /// <summary>
        /// ToLocalTime uses the machine's zone, converting Utc and Unspecified values and leaving
        /// Local ones as they are.
        /// </summary>
        [Obsolete("Use version without timezone")]
        public static string ToLocalStringObsolete(DateTime? dt, string format)
        {
            string s = "";
            if (dt.HasValue)
            {
                DateTime local_date = dt.Value.ToLocalTime();
                s = local_date.ToString(format);
            }

            return s;
        }

        public static String ToUtcString(DateTime? utc, bool includeTime = false)
        {
            return includeTime ? ToString(utc, DateTimeFormat) : ToString(utc, DateFormat);
        }

        public static string ToString(DateTime? dt, string format)
        {
            string s = null;
            if (dt.HasValue)
            {
                s = dt.Value.ToString(format);
            }

            return s;
        }

        public static string ToString(DateTime? dt, bool include_time = false)
        {
            return include_time ? ToString(dt, DateTimeFormat) : ToString(dt, DateFormat);
        }

        public static string ToFileNameString(DateTime? dt, bool includeTime = false)
        {
            string s = "";
            if (dt.HasValue)
                s = includeTime ? dt.Value.ToString("yyyy-MM-dd_HHmm") : dt.Value.ToString("yyyy-MM-dd");
            return s;
        }

        [Obsolete("")]
        public static String DowString(DateTime dt)
        {
            return dt.DayOfWeek.ToString();
        }

        [Obsolete("")]
        public static String dateTimeString(DateTime dt)
        {
            return dt.ToString(DateTimeFormat);
        }

        /// <summary>
        /// ToUniversalTime reads Unspecified values as machine-local time, so a UTC value must
        /// carry Kind Utc or it is shifted before comparing.
        /// </summary>
        public static int Compare(DateTime t1, DateTime t2)
        {
            return DateTime.Compare(t1.ToUniversalTime(), t2.ToUniversalTime());
        }

        /// <summary>
        /// A missing value sorts before any present one; two missing values are equal.
        /// </summary>
        public static int Compare(DateTime? t1, DateTime? t2)
        {
            if (t1.HasValue && t2.HasValue) return Compare(t1.Value, t2.Value);
            else if (!t1.HasValue && t2.HasValue) return -1;
            else if (t1.HasValue && !t2.HasValue) return 1;
            else return 0;
        }

        /// <summary>
        /// Each DateTimeOffset takes offset zero for Utc kind and the machine's offset otherwise,
        /// so the difference is between instants even when kinds differ.
        /// </summary>
        public static TimeSpan Subtract(DateTime t1, DateTime t2)
        {
            return new DateTimeOffset(t1) - new DateTimeOffset(t2);
        }

        public static TimeSpan FromNow(DateTime utc)
        {
            return new DateTimeOffset(utc) - new DateTimeOffset(UtcNow);
        }

        public static TimeSpan TimeSpanValue(string s, TimeSpan default_value)
        {
            TimeSpan ts;
            if (!TimeSpan.TryParse(s, out ts)) ts = default_value;
            return ts;
        }

        /// <summary>
        /// Example: "09:30" is stripped to "0930", matches HHmm and is written back as "09:30".
        /// Text that does not parse, including null, is returned unchanged, and a format
        /// TimeSpan.ToString rejects is caught so the input is returned.
        /// </summary>
        public static string TryNormalizeTime(string time, string fmt = "hh\\:mm")
        {
            var result = time;

            try
            {
                DateTime dt;
                if (TryParse(time, TimeFormats, out dt))
                {
                    result = dt.TimeOfDay.ToString(fmt);
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Date-time patterns are tried first, so "0930" parses as 09:30 on the current date
        /// through HHmm rather than as a month and day through MMdd.
        /// </summary>
        public static bool TryParse(string s, out DateTime dt)
        {
            bool success = false;

            success = TryParse(s, DateTimeFormats, out dt);
            if (!success) success = TryParse(s, DateFormats, out dt);

            return success;
        }

        public static bool TryParseDate(string s, out DateTime dt)
        {
            return TryParse(s, DateFormats, out dt);
        }

        /// <summary>
        /// '-', ':' and '.' are removed before matching, so "12:45" becomes "1245". Patterns
        /// without a year or date take them from the current date, and the result has Kind
        /// Unspecified. A null string or pattern array returns false with dt left as the default
        /// DateTime.
        /// </summary>
        public static bool TryParse(string s, string[] formats, out DateTime dt)
        {
            bool success = false;

            if (s != null && formats != null)
            {
                s = s.Trim();
                string s1 = s.Replace("-", "");
                s1 = s1.Replace(":", "");
                s1 = s1.Replace(".", "");
                success = DateTime.TryParseExact(s1, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
            }
            else
            {
                dt = new DateTime();
            }

            return success;
        }

        /// <summary>
        /// Custom TimeSpan formats drop the sign, so it is added back: minus 90 minutes with hh\:mm
        /// gives "01:30", then "-01:30". The standard form already carries the sign.
        /// </summary>
        public static string ToString(TimeSpan ts, string format = null)
        {
            var s = "-";
            if (format == null) s = ts.ToString();
            else
            {
                s = ts.ToString(format);
                if (ts < TimeSpan.Zero) s = "-" + s;
            }

            return s;
        }

        public static bool IsMaxValue(DateTime dt)
        {
            return dt == DateTime.MaxValue;
        }

        public static bool IsMinValue(DateTime dt)
        {
            return dt == DateTime.MinValue;
        }
        
        /// <summary>
        /// Goes through Compare, so an Unspecified value is read as machine-local time.
        /// </summary>
        public static bool IsFuture(DateTime utc)
        {
            return Compare(utc, UtcNow) > 0;
        }
        
        public static bool IsPast(DateTime utc)
        {
            return Compare(utc, UtcNow) < 0;
        }

        public static DateTime UtcNow
        {
            get
            {
                return DateTime.UtcNow;
            }
        }

        public static DateTime LocalNow()
        {
            return DateTime.Now;
        }

        public static DateTime LocalToday
        {
            get
            {
                return DateTime.Today;
            }
        }

        /// <summary>
        /// Only calendar dates count: a local_dt on the day before local_now gives 1, the same day
        /// 0, later days negative.
        /// </summary>
        public static int DaysFromToday(DateTime local_dt, DateTime local_now)
        {
            return (int)(local_now.Date - local_dt.Date).TotalDays;
        }

        public static DateTime UtcCreate(int year, int month, int day, int hour = 0, int minute = 0, int second = 0)
        {
            return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
        }

        public static DateTime LocalDate(DateTime dt)
        {
            return dt.ToLocalTime().Date;
        }

        /// <summary>
        /// Kind is reset to Unspecified because ConvertTime rejects Local-kind input when the
        /// source zone is UTC; the clock value is thus always read as UTC.
        /// </summary>
        public static DateTime LocalTime(DateTime utc)
        {
            var local = DateTime.SpecifyKind(utc, DateTimeKind.Unspecified);
            local = TimeZoneInfo.ConvertTime(local, TimeZoneInfo.Utc, DateUtil.SET());
            return local;
        }

        /// <summary>
        /// The offset is ignored; the result equals LocalTime(utc).
        /// </summary>
        public static DateTime LocalTime(DateTime utc, TimeSpan timezone )
        {
            return LocalTime(utc);
        }

        /// <summary>
        /// Adds a fixed offset with no daylight-saving lookup: 12:00 with +02:00 gives 14:00,
        /// marked Local.
        /// </summary>
        public static DateTime LocalTimeObsolete(DateTime utc, TimeSpan timezone)
        {
            DateTime result = utc + timezone;
            result = DateTime.SpecifyKind(result, DateTimeKind.Local);
            return result;
        }

        public static DateTime UTCTime(DateTime local_time, TimeSpan timezone)
        {
            DateTime result = DateTime.SpecifyKind(local_time, DateTimeKind.Utc);
            result = result - timezone;
            return result;
        }

        public static TimeSpan LocalTimezone
        {
            get => TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow);
        }

        public static TimeSpan SETimezone()
        {
            return SETimezone(UtcNow);
        }

        /// <summary>
        /// FindSystemTimeZoneById throws TimeZoneNotFoundException if the host has no zone with
        /// this id; the offset is the one in force at dt.
        /// </summary>
        public static TimeSpan SETimezone(DateTime dt)
        {
            var info = TimeZoneInfo.FindSystemTimeZoneById(TimeConverter.SETTimeZoneId);
            return info.GetUtcOffset(dt);
        }

        public static TimeZoneInfo SET()
        {
            return TimeZoneInfo.FindSystemTimeZoneById(TimeConverter.SETTimeZoneId);
        }

        public static DateTime UTCToLocal(DateTime utc)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(utc, TimeZoneInfo.Local);
        }

        public static DateTime UTCToSET(DateTime utc)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(utc, SET());
        }

        /// <summary>
        /// ConvertTimeToUtc throws ArgumentException for Utc-kind input and for clock times skipped
        /// when daylight saving starts.
        /// </summary>
        public static DateTime LocalToUTC(DateTime local)
        {
            return TimeZoneInfo.ConvertTimeToUtc(local, TimeZoneInfo.Local);
        }

        public static DateTime SETToUTC(DateTime set)
        {
            // Unspecified input is read as a clock time in the SETTimeZoneId zone; a time skipped
            // by a daylight-saving change throws ArgumentException.
            return TimeZoneInfo.ConvertTimeToUtc(set, SET());
        }

        public static DateTime MinValue { get { return DateTime.MinValue; } }
        public static DateTime MaxValue { get { return DateTime.MaxValue; } }
    }
}
