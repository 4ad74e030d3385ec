/*
 * Turns an activity's state into a display colour and a short text. Completed, in-progress and
 * cancelled activities map directly to fixed values. A scheduled activity is classified by how
 * many minutes remain until its start, measured against the maxBefore and maxAfter windows, which
 * default to 120 minutes. Any case that is not matched falls back to light grey and an empty
 * string. A separate method maps observation statuses to activity statuses.
 */
using HOPE.Types;
using System.Drawing;
using HOPE;
namespace HOPE.Util
{
	public static class ActivityStatusMgr
	{
		private static Color color_completet = Color.FromArgb(44, 190, 100);
		private static Color color_cancelled = Color.FromArgb(183, 183, 183);
		private static Color color_coming_up = Color.FromArgb(255, 184, 70);
		private static Color color_ready = Color.FromArgb(255, 100, 100);
		private static Color color_in_progress = Color.FromArgb(255, 118, 1);
		private static Color color_missed = Color.FromArgb(131, 131, 131);
		private static Color color_light_grey = Color.FromArgb(140, 140, 140);

		public static Color StatusColor(HOPE.Types.Activity x)
		{
			if (x.status == Activity.Status.completed)
				return color_completet;
			else 
			if (x.status == Activity.Status.in_progress)
				return color_in_progress;
			else
			if (x.status == Activity.Status.cancelled)
				return color_cancelled;
			else 
			if (x.status == Activity.Status.scheduled)
			{
				// The order is coming up (start in 1..maxBefore minutes), then ready (started
				// 0..maxAfter minutes ago), then passed. A start further ahead than maxBefore
				// matches none of these and falls through to grey.
				if (is_coming_up(x))
					return color_coming_up;
				if (is_ready(x))
					return color_ready;
				if (is_passed(x))
					return color_missed;
			}
			return color_light_grey;
		}

		public static string StatusText(HOPE.Types.Activity x)
		{
			if (x.status == Activity.Status.completed)
				return "Completed";
			else 
			if (x.status == Activity.Status.in_progress)
				return "In progress";
			else
			if (x.status == Activity.Status.cancelled)
				return "Cancelled";
			else 
			if (x.status == Activity.Status.scheduled)
			{
				// Example: with a start 30 minutes ahead and no maxBefore, 0 < 30 <= 120 holds, so
				// the text is "in 30 minutes".
				if (is_coming_up(x))
					return "in " + time_text(minutes_left(x));
				// The value is negated so the elapsed time is positive. A start 150 minutes ago
				// gives time_text(150), which is "2 hours".
				if (is_ready(x))
					return "since " + time_text(-minutes_left(x));
				if (is_passed(x))
					return "passed";
			}
			return "";
		}

		private static bool is_coming_up(HOPE.Types.Activity x)
		{
			int default_max_before = 120;
			bool coming_up = false;
			if (x.start != null)
			{
				decimal? max_before = x.start.maxBefore;
				if (!max_before.HasValue)
					max_before = default_max_before;
				int m = minutes_left(x);
				coming_up = 0 < m && m <= max_before;
			}
			return coming_up;
		}
		private static bool is_ready(HOPE.Types.Activity x)
		{
			int default_max_after = 120;
			bool ready = false;
			if (x.start != null)
			{
				decimal? max_after = x.start.maxAfter;
				if (!max_after.HasValue)
					max_after = default_max_after;
				int m = -minutes_left(x);
				ready = (0 <= m) && (m < max_after);
			}
			return ready;
		}
		private static bool is_passed(HOPE.Types.Activity x)
		{
			int default_max_after = 120;
			bool passed = false;
			if (x.start != null)
			{
				// Unlike is_ready, this writes the default of 120 into the activity's start, so
				// the activity itself is changed and later reads of maxAfter see that value.
				if(!x.start.maxAfter.HasValue)
					x.start.maxAfter = default_max_after;
				int m = -minutes_left(x);
				passed = x.start.maxAfter <= m;
			}
			return passed;
		}

		private static int minutes_left(HOPE.Types.Activity x)
		{
			int to_go_min = 0;
			// Callers treat a positive result as minutes still to go and a negative one as minutes
			// since the start. The cast to int drops fractional minutes toward zero, and a missing
			// start counts as 0.
			if (x?.start != null)
				to_go_min = (int)DateUtil.FromNow(x.start.value).TotalMinutes;
			return to_go_min;
		}
		private static string time_text(int minutes)
		{
			string s = "";
			// Magnitudes under 120 are shown as minutes. Larger ones use integer division, so 179
			// minutes becomes "2 hours".
			if(-120 < minutes && minutes < 120)
				s = minutes.ToString() + " minutes";
			else
				s = (minutes / 60).ToString() + " hours";
			return s;
		}

		public static Activity.Status ObservationStatusToActivityStatus(HOPE.Types.Observation.Status stat)
		{
			if (stat == Observation.Status.planned)
				return Activity.Status.scheduled;
			if (stat == Observation.Status.registered)
				return Activity.Status.in_progress;
			if (stat == Observation.Status.final)
				return Activity.Status.completed;
			if (stat == Observation.Status.cancelled)
				return Activity.Status.cancelled;
			// Any observation status not listed maps to undefined.
			return Activity.Status.undefined;
		}
	}
}
