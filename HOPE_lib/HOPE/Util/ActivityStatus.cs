/*
 * Maps Activity.Status values to codes by turning underscores into hyphens; the reverse tries each
 * status from undefined through cancelled and falls back to undefined.
 */
using System;
using HOPE.Types;

namespace HOPE.Util
{
	public static class ActivityStatus
	{
		public static Code ToCode(Activity.Status status)
		{
			String s = status.ToString();
			s = s.Replace("_", "-");
			return new Code(s);
		}

		public static Activity.Status ToEnum(Code status)
		{			
			for (Activity.Status s = Activity.Status.undefined; s <= Activity.Status.cancelled; s++) 
				if (status == ToCode(s)) return s;

			return Activity.Status.undefined;
		}
	}
}
