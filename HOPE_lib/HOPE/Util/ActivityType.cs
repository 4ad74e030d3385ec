using System;
using HOPE.Types;

namespace HOPE.Util
{
	public static class ActivityType
	{
		/// <summary>
		/// Code string is the enum name with "_" replaced by "-".
		/// </summary>
		public static Code ToCode(Activity.Type type)
		{
			String s = type.ToString();
			s = s.Replace("_", "-");
			return new Code(s);
		}

		public static Activity.Type ToEnum(Code type)
		{
			// Tries single through recurring in numeric order. Unmatched input falls back to
			// single.
			for (Activity.Type t = Activity.Type.single; t <= Activity.Type.recurring; t++) 
				if (type == ToCode(t)) return t;
			return Activity.Type.single;
		}
	}
}
