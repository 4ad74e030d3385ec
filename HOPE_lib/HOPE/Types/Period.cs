using System;
using System.Diagnostics.CodeAnalysis;
using HOPE.Util;
using System.Runtime.Serialization;

namespace HOPE.Types
{
	/// <summary>
	/// A period is defined as a start → end in the format based on subset of ISO8601, 
	/// type of dateTime, a place holder that won't represent a single moment in time. 
	/// It is used for when something occurs within a potentially unspecified
	/// bounds of time.
	/// 
	/// (There is no specific type like ISO8601 DateTime in .NET and not any
	/// theird party initiative are even making an attempt either. So a
	/// class has to implement the ISO8601 inhouse.)
	/// </summary>
	[Serializable]
	[DataContract]
	public class Period
	{
		[DataMember]
		public DateTime start = DateTime.MinValue;
		[DataMember]
		public DateTime end = DateTime.MaxValue;

		public Period()
		{
		}

		public Period(DateTime start, DateTime end)
		{
			this.start = start;
			this.end = end;
		}

		public Period Clone()
		{
			return new Period(this.start, this.end);
		}

		/// <summary>
		/// Check if this period ovelaps with given period.
		/// </summary>
		/// <param name="_start"></param>
		/// <param name="_end"></param>
		/// <returns></returns>
		public bool Overlaps(DateTime _start, DateTime _end)
		{
			// Comparison is by DateUtil.Compare. Ends are exclusive, so each start must lie
			// strictly before the other end.
			return (DateUtil.Compare( start, _end) < 0)
				&& (DateUtil.Compare( end, _start) > 0);
		}

		public bool Overlaps(Period target)
		{
			// target must not be null.
			return this.Overlaps(target.start, target.end);
		}

		/// <summary>
		/// Check if this period contains the given time.
		/// </summary>
		/// <param name="t1"></param>
		/// <returns></returns>
		public bool Overlaps(DateTime t1)
		{
			bool retVal = true;

			// Contains t1 when start <= t1 < end, so the end instant itself is outside.
			retVal &= (DateUtil.Compare( start, t1) <= 0);
			retVal &= (DateUtil.Compare( end, t1) > 0);

			return retVal;
		}

		public static bool ExtendsToFuture( Period p)
		{
			// A null period is treated as open-ended and counts as extending to the future.
			return p == null
				|| DateUtil.IsFuture(p.end);
		}

		/// <summary>
		/// An always period
		/// </summary>
		public static Period Always
		{
			get 
			{
				// Returns a new instance on each access, so a caller may change it without
				// affecting others.
				return new Period() { start = DateUtil.MinValue, end = DateUtil.MaxValue };
			}
		}

		/// <summary>
		/// A never period
		/// </summary>
		public static Period Never
		{
			get
			{
				// start equals end, so with an exclusive end no single time can fall inside.
				return new Period() { start = DateUtil.MinValue, end = DateUtil.MinValue};
			}
		}

		public override string ToString()
		{
			// An open bound prints as "*", e.g. "[*..*]" for Always.
			return String.Format("[{0}..{1}]", DateUtil.IsMinValue(this.start) ? "*" : DateUtil.ToString(this.start, false), DateUtil.IsMaxValue(this.end) ? "*" : DateUtil.ToString(this.end, false));
		}

		public static Period Create(DateTime? start, DateTime? end, bool days_only = true)
		{
			// With both bounds null the result is null, not Always.
			if (start == null && end == null)
				return null;

			Period p = new Period();

			p.start = start ?? DateUtil.MinValue;
			p.end = end ?? DateUtil.MaxValue;

			// Truncates both bounds to midnight: a 14:30 end becomes 00:00 of the same day. With
			// an exclusive end, that day itself then falls outside.
			if (days_only)
			{
				p.start = p.start.Date;
				p.end = p.end.Date;
			}

			return p;
		}

		public override bool Equals(object obj)
		{
			Period target = obj as Period;
			if (target != null)
				return (target.start == this.start) && (target.end == this.end);
			else
				return false;
		}

		public override int GetHashCode()
		{
			return this.start.GetHashCode() + 17 * this.end.GetHashCode();
		}
	}
}
