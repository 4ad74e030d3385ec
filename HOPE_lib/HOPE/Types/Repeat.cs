using System;
using System.Diagnostics.CodeAnalysis;
using HOPE.Util;
using System.Runtime.Serialization;

namespace HOPE.Types
{
	/// <summary>
	/// A recurring schedule to be used e.g. with medications. Define e.g. 3 tablets
	/// every 4 hour. It turns out that the convergence between data-entry of administrations
	/// and numbers of actual administration is not that high in real life.
	/// So the data sche will have to be manually overridden by actual real life administration.
	/// </summary>
	[Serializable]
	[DataContract]
	public class Repeat
	{
		[DataMember]public Code periodUnit;			// Clinical unit DAY, HOUR, MIN used to specify the rate of recurrence. See code system PeriodUnitOfTime
		/// <summary>
		/// Defaults give count 1 and period 0. Example: count 3, period 2 and periodUnit hour read
		/// as three times every two hours.
		/// </summary>
		[DataMember]public int count = 1;			// Positive integer part of recurrence. E.g. 3 in "three times an hour" u2012 if periodUnit is set to "h" for "hour". 
		[DataMember]public int period = 0;			// Numeric part of the recurrence pattern; e.g. "2" in "every two hours".

		public Repeat()
		{
		}

		/// <summary>
		/// Clone, construct based on given source.
		/// </summary>
		/// <param name="src"></param>
		public Repeat(Repeat src)
		{
			// A null src keeps the defaults: count 1, period 0 and no unit.
			if (src != null)
			{
				this.count = src.count;
				this.period = src.period;
				this.periodUnit = src.periodUnit?.Clone();
			}
		}

		public virtual Repeat Clone()
		{
			return new Repeat(this);
		}

		public static bool IsEqual( Repeat x, Repeat y)
		{
			// A null on either side never compares equal, not even when both are null.
			if (x == null || y == null)
				return false;
			else
				return x.count == y.count
					&& x.period == y.period
					&& x.periodUnit == y.periodUnit;
		}
	}
}
