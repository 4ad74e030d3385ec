using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
	/// <summary>
	/// This class is a date time representation where tunit value can be 0 should the value be unknown.
	/// (This class needs to remain mutable in order to make a general .NET serialize work. Although it is only setting properties in .ctor.)
	/// (The .NET C# compiler does not know this and gives a warning, so we have to accept but surpress warning
	/// </summary>
	[Serializable]
	[DataContract]
	[SuppressMessage("NetAnalyzer", "CA1050:DeclareTypesInNamespaces", Justification = "Really?")]
	public class Date
	{
		[DataMember]
		public int year;				// year e.g 2012
		[DataMember]
		public int month;				// month [1 .. 12 ] or 0
		[DataMember]
		public int day;					// Day [1 .. 31 ] or 0

		/// <summary>
		/// Constructor, is needed by the WSDL serializer.
		/// </summary>
		public Date()
		{
		}

		public static Date ToDate( string s)
		{
			Date d = null;

			// Remove "-" 
			s = s.Replace("-", "");
			if (s.Length == 8)
			{
				d = new Date();
				// A part that fails to parse leaves its field at 0, which reads as unknown.
				Int32.TryParse(s.Substring(0,4), out d.year);
				Int32.TryParse(s.Substring(4, 2), out d.month);
				Int32.TryParse(s.Substring(6, 2), out d.day);
			}
			return d;
		}

		/// <summary>
		/// Convert to HOPE format
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static Date ToDate(DateTime dt)
		{
			Date d = new Date();
			d.year = dt.Year;
			d.month = dt.Month;	// January = 1
			d.day = dt.Day;
			return d;
		}

		/// <summary>
		/// Returns a .NET local datetime representation of this HOPE date representation.
		/// </summary>
		public DateTime ToDateTime()
		{
			try
			{
				return new DateTime( 
					this.year,
					this.month>0?this.month:1,
					this.day>0?this.day:1);
			}
			catch (Exception)
			{
			}
			// Components that form no valid date, such as year 0 or day 31 in a 30-day month, give
			// DateTime.MinValue instead of throwing.
			return DateTime.MinValue;
		}

			[Obsolete("Use ToDateTime")]
		public DateTime ToLocalTime()
		{
			return this.ToDateTime();
		}

		/// <summary>
		/// Format the date, empty string if the date is empty.
		/// </summary>
		/// <param name="format"></param>
		/// <returns></returns>
		public virtual string ToString( string format)
		{
			try
			{
				if ( this.IsEmpty)
					return "";

				return DateUtil.ToString( this.ToDateTime(), format);
			}
			catch
			{
				return "";
			}
		}

		public bool IsEmpty		// null value
		{ 
			get 
			{ 
				// Only year decides emptiness; month and day are ignored.
				return this.year == 0;
			}
		}

		public Date Sum(int days)
		{
			// Unknown month and day count from 1, and negative days go backwards. An empty or
			// impossible date gives an empty date; any other result has all three fields set.
			if (this.ToDateTime() == DateTime.MinValue) return new Date();
			DateTime dt = this.ToDateTime() + TimeSpan.FromDays(days);
			return ToDate(dt);
		}

		public override string ToString()
		{
			return ToString( DateUtil.DateFormat);
		}
	}
}
