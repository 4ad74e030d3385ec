/*
 * Holds optional criteria for selecting activities (care plans, statuses, a start-time period,
 * codes and text) and tests an activity against them in IsMatch. Empty arrays and null or empty
 * text leave that criterion unrestricted, and each Add method grows its array by one element.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

using HOPE.Util;

using DateTime = System.DateTime;

namespace HOPE.Types {
[Serializable, DataContract]
public class ActivityFilter {

[DataMember] public CarePlanRef [] plans;
[DataMember] public Activity.Status [] status;
[DataMember] public Period period; 

[DataMember] public Code[] codes;
[DataMember] public string text;

/// <summary>
/// Starting from Clear leaves the arrays empty rather than null.
/// </summary>
public ActivityFilter() => Clear();

/// <summary>
/// Builds a new filter on every access, so callers can change the result without affecting later
/// ones.
/// </summary>
public static ActivityFilter Completed {get
{
	var a = new ActivityFilter();
	a.status = new Activity.Status [] { Activity.Status.completed };
	return a;
}}

public static ActivityFilter All => new ActivityFilter();

public void Clear() {
	plans = new CarePlanRef [0];
	status = new Activity.Status [0];
	period = new Period();
	codes = new Code [0];
	text = null;
}
public void AddPlan (CarePlanRef plan_ref) => ArrayExtensions.Add (ref plans, plan_ref);
public void AddStatus (Activity.Status obj) => ArrayExtensions.Add (ref status, obj);
public void SetStart (DateTime start) => period.start = start;
public void SetEnd (DateTime end) =>	period.end = end;
public void AddCode (Code code) => ArrayExtensions.Add (ref codes, code);

/// <summary>
/// A null activity never matches, and later checks run only while match is still true. The period
/// check is half-open: the activity's start must fall at or after period.start and before
/// period.end, and it is skipped when the activity has no start.
/// </summary>
public virtual bool IsMatch (Activity activity) {

	var match = activity != null;
		
	if (match) {
		if (match && !plans.IsNullOrEmpty()) match &= plans.Contains (activity.plan);
		if (match && !status.IsNullOrEmpty()) match &= status.Contains (activity.status);
		if (match && period != null && activity.start != null) {
			match &= DateUtil.Compare (period.start, activity.start.value) <= 0;
			match &= DateUtil.Compare (period.end, activity.start.value) > 0;
		};
		if (match && !codes.IsNullOrEmpty()) match &= codes.Contains (activity.code);
		if (match && !string.IsNullOrEmpty (text)) match &= activity.ContainsText (text);
	}

	return match;
}

public override string ToString () {

	return "[plans=" + FormatUtil.ToSeparatedString (plans, ", ") +
	" status=" + FormatUtil.ToSeparatedString (status, ", ") +
	" period=" + period?.ToString() + 
	" codes=" + FormatUtil.ToSeparatedString (codes, ", ") +
	" text=" + text + "]";

}


} // cls
} // ns
