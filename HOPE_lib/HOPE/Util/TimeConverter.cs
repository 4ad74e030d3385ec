/*
 * Converts DateTime values between three zones: an internal zone (UTC by default), a provider zone
 * (the Swedish zone by default) and a public zone picked per call from a timezone offset.
 * PublicTimeZone uses the offset only to choose: 0 or 100 hours give the provider zone, and any
 * other value gives UTC without applying the offset itself. Convert does every conversion, and the
 * Period overloads clone a period and convert its start and end.
 */
using System;
using HOPE.Types;

namespace HOPE.Util
{
	public class TimeConverter
	{
		public static TimeZoneInfo UTCTimeZone = TimeZoneInfo.Utc;
		/// <summary>
		/// Resolved on first use of the type. Hosts without Windows zone ids (Mono on Linux) know
		/// the zone as Europe/Stockholm.
		/// </summary>
		public static TimeZoneInfo SETTimeZone = FindSETTimeZone();
		static TimeZoneInfo FindSETTimeZone()
		{
			try { return TimeZoneInfo.FindSystemTimeZoneById(SETTimeZoneId); }
			catch (TimeZoneNotFoundException) { return TimeZoneInfo.FindSystemTimeZoneById("Europe/Stockholm"); }
		}
		/// <summary>
		/// Because this id is const, it is already available when the SETTimeZone initializer
		/// declared above it runs.
		/// </summary>
		public const string SETTimeZoneId = "W. Europe Standard Time";
		public const string TerritoryCode = "SE";

		/// <summary>
		/// The machine's local clock, with Kind set to Unspecified.
		/// </summary>
		public static DateTime Now
		{
			get
			{
				DateTime now = DateTime.Now;
				now = DateTime.SpecifyKind(now, DateTimeKind.Unspecified);
				return now;
			}
		}
		public TimeZoneInfo InternalTimeZone { get; protected set; }
		public TimeZoneInfo ProviderTimeZone { get; protected set; }

		//Encapsulate
		public DateTime InternalNow	{ get{return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow,InternalTimeZone);}}
		public DateTime ProviderNow	{ get{return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, ProviderTimeZone);}}
		//return publicnow also for Timezone = 0
		public DateTime PublicNow(TimeSpan timezone_arg ) { return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, PublicTimeZone(timezone_arg)); }

		/// <summary>
		/// Each id is looked up separately; an empty id or any lookup failure silently keeps that
		/// zone's default.
		/// </summary>
		public TimeConverter( string InternalTimeZoneId, string ProviderTimeZoneId)
		{
			InternalTimeZone = UTCTimeZone;
			ProviderTimeZone = SETTimeZone;
			try
			{
				if(!string.IsNullOrEmpty(InternalTimeZoneId)) InternalTimeZone = TimeZoneInfo.FindSystemTimeZoneById(InternalTimeZoneId);
			}
			catch (Exception ){}
			try
			{

				if (!string.IsNullOrEmpty(ProviderTimeZoneId)) ProviderTimeZone = TimeZoneInfo.FindSystemTimeZoneById(ProviderTimeZoneId);
			}
			catch (Exception ){}
		}

		public TimeConverter(TimeConverter src)
		{
			InternalTimeZone = src.InternalTimeZone;
			ProviderTimeZone = src.ProviderTimeZone;
		}

		//Timezone argument =0 for swedish time
		//Timezone argument=100  represents absoulte custom time needed for testing
		protected TimeZoneInfo PublicTimeZone( TimeSpan timezone_arg)
		{
			//Use Swedish time as public time
			TimeZoneInfo ptz;
			// TimeSpan.FromHours(1) gives TotalHours 1 and so UTC; FromHours(0) or FromHours(100)
			// give the provider zone.
			if (timezone_arg.TotalHours == 100 || timezone_arg.TotalHours == 0)
			{
				ptz = ProviderTimeZone; //Swedish time
			}
			else
				ptz = UTCTimeZone;
			return ptz;
		}


		public DateTime InternalToPublic(DateTime dt, TimeSpan timezone_arg)
		{
			return Convert(dt, InternalTimeZone, PublicTimeZone(timezone_arg));
		}

		public DateTime InternalToProvider(DateTime dt)
		{
			return Convert(dt, InternalTimeZone, ProviderTimeZone);
		}

		public DateTime PublicToInternal(DateTime dt, TimeSpan timezone_arg)
		{
			return Convert(dt, PublicTimeZone(timezone_arg), InternalTimeZone);
		}

		public DateTime PublicToProvider(DateTime dt, TimeSpan timezone_arg)
		{
			return Convert(dt, PublicTimeZone(timezone_arg), ProviderTimeZone);
		}

		public DateTime ProviderToPublic(DateTime dt, TimeSpan timezone_arg)
		{
			return Convert(dt, ProviderTimeZone, PublicTimeZone(timezone_arg));
		}

		public DateTime Convert(DateTime dt, TimeZoneInfo src, TimeZoneInfo dst)
		{
			try
			{
				//Dont convert 0 or maxdate
				if (dt != DateTime.MinValue && dt != DateTime.MaxValue)
				{
					// ConvertTime throws when a Utc or Local Kind disagrees with the source zone,
					// so the Kind is cleared and dt is read as wall-clock time in src. For
					// example, 12:00 converted from UTC to the Swedish zone in winter gives 13:00.
					dt = DateTime.SpecifyKind(dt, DateTimeKind.Unspecified);
					dt = TimeZoneInfo.ConvertTime(dt, src, dst);
				}
				return dt;
			}
			catch (Exception )
			{
				// On failure the input comes back, possibly already with its Kind set to
				// Unspecified.
				return dt;
			}
		}

		//Encapsulation for period
		public Period InternalToPublic(Period period, TimeSpan timezone_arg)
		{
			// A null period is returned as null; otherwise the input is left untouched and a clone
			// is converted.
			Period p = period;
			if(period!=null)
			{
				p = period.Clone();
				p.start = InternalToPublic(period.start, timezone_arg);
				p.end = InternalToPublic(period.end, timezone_arg);
			}
			return p;
		}
		//Encapsulation
		public Period PublicToInternal(Period period, TimeSpan timezone_arg)
		{
			Period p = period;
			if (period != null)
			{
				p = period.Clone();
				p.start = PublicToInternal(period.start, timezone_arg);
				p.end = PublicToInternal(period.end, timezone_arg);
			}
			return p;
		}

	}
}
