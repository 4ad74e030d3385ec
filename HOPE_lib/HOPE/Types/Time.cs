/*
 * Wraps a DateTime instant together with optional maxBefore and maxAfter values. Relative times
 * are stored as an offset from the fixed UTC reference Ref and read back through AsRelative.
 * Comparisons go through DateUtil and treat a null Time as DateUtil.MinValue.
 */
using System;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class Time
    {
        public Time() { }

        /// <summary>
        /// A null source leaves value at default(DateTime) and both bounds null.
        /// </summary>
        public Time(Time src)
        {
            if (src != null)
            {
                this.value = src.value;
                this.maxBefore = src.maxBefore;
                this.maxAfter = src.maxAfter;
            }
        }

        public Time(DateTime value = new DateTime()) => this.value = value;

        public Time(Date value) { if (value != null) this.value = value.ToDateTime(); }

        /// <summary>
        /// TimeSpan input is stored as Ref plus the span, so one hour becomes 2000-01-01 01:00 UTC.
        /// </summary>
        public Time(TimeSpan ts) => Set(ts);


        public static implicit operator Time(DateTime dt) => new Time(dt);
        public static implicit operator Time(TimeSpan ts) => new Time(ts);

        /// <summary>
        /// Only value is compared, and maxBefore and maxAfter play no part.
        /// </summary>
        public static int Compare(Time x, Time y)
        {
            var xvalue = (x == null) ? DateUtil.MinValue : x.value;
            var yvalue = (y == null) ? DateUtil.MinValue : y.value;
            return DateUtil.Compare(xvalue, yvalue);
        }

        public static bool IsEqual(Time x, Time y) => Compare(x, y) == 0;

        public static readonly DateTime Ref = DateUtil.UtcCreate(2000, 1, 1, 0, 0, 0);

        [DataMember]
        public DateTime value;

        [DataMember]
        public decimal? maxBefore;

        [DataMember]
        public decimal? maxAfter;

        public static Time FromRelative(TimeSpan ts) => new Time(ts);
        public void Set(TimeSpan ts) => value = Ref + ts;
        public TimeSpan AsRelative => value - Ref;
        public virtual Time Clone() => new Time(this);
        public virtual bool IsFuture() => DateUtil.IsFuture(value);

        /// <summary>
        /// Both ends are inclusive. A null min or max is compared as DateUtil.MinValue.
        /// </summary>
        public bool IsWithin(Time min, Time max) => (Compare(min, this) <= 0 && Compare(this, max) <= 0);
    }
}
