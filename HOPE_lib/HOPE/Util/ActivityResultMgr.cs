/*
 * Keeps the latest observation for each activity, both as a list in the order given and as a
 * dictionary keyed by activity guid. Set(IEnumerable) refills both collections, and GetResult,
 * AsString(Activity), activities and Count read them back. Set(ListDescriptor) instead empties
 * both collections and only stores the index it is given. The static AsString builds display text
 * from a single observation by looking at its category and code.
 */
using HOPE.Types;
using System;
using System.Collections.Generic;
using ZALTANO;
namespace HOPE.Util
{   
    /// <summary>
    /// <para>Class stores alla activities and there latest observations.</para>
    /// </summary>
    public class ActivityResultMgr
    {
        
        private HOPEClient Model;
        private Dictionary<string, Observation> results = new Dictionary<string, Observation>();

        private Dictionary<string, ActivityObservation> ao_results = new Dictionary<string, ActivityObservation>();

        private List<ActivityObservation> ao_list = new List<ActivityObservation>();

        public ListDescriptor ActivityIndex = new ListDescriptor();

        public ActivityResultMgr(HOPEClient model)
        {
            Model = model;
        }

        public void Clear()
        {
            results.Clear();
            ao_results.Clear();
            ao_list.Clear();
        }
        /// <summary>
        /// Both collections are rebuilt together. If two entries share an activity guid, the later
        /// one replaces the earlier in the dictionary, but both stay in the list. In that case
        /// Count and activities include the duplicate, while GetResult returns only the last one.
        /// </summary>
        public void Set(IEnumerable<ActivityObservation> result)
        {
            ao_results.Clear();
            ao_list.Clear();
            foreach (var o in result)
            {
                ao_results[o.activity.guid] = o;
                ao_list.Add(o);
            }
        }

        public void Set(ListDescriptor result)
        {
            // After this call GetResult returns null and Count is 0 until Set(IEnumerable) is
            // called again, because only ActivityIndex holds the new data.
            ao_results.Clear();
            ao_list.Clear();
            ActivityIndex = result;
        }


        public Observation GetResult(HOPE.Types.Activity activity)
        {
            // The null-conditional operators send a null activity's guid to Lookup, and turn a
            // missing entry into a null observation instead of an exception.
            return ao_results.Lookup(activity?.guid)?.lastObservation;
        }

        public string AsString(HOPE.Types.Activity activity)
        {
            Observation o = GetResult(activity);
            return o?.display;
        }

        public IEnumerable<HOPE.Types.Activity> activities
		{
            get
			{
                // The iterator is lazy and walks ao_list in insertion order, so a Set call made
                // during enumeration changes the list being read.
                foreach(var r in ao_list)
                {
                    yield return r.activity;
                }
			}
        }

        public int Count { get { return ao_list.Count; } }

        /// <summary>
        /// Creates a readable text from observation
        /// </summary>
        [Obsolete("Use Observation.display instead")]
        public static string AsString(Observation result)
        {
            string s = "";
            // The result is an empty string when code or category is null, and also for
            // spirometry, which has no formatting.
            if (result?.code != null && result?.category != null)
            {
                Code code = result.code;
                if (result.category == ObservationCategory.exam)
                {
                    if (code == LOINC.Blood_pressure_systolic_and_diastolic)
                    {
                        string x = "-";
                        string d = "-";
                        string u = "";
                        // The unit is read only from the systolic value. For systolic 120 and
                        // diastolic 80 the text is "120/80 " followed by that unit, and a missing
                        // part stays "-". A value with either code that is not an
                        // ObservationQuantity makes the cast throw.
                        foreach (var ov in result.values)
                        {
                            if (ov.code == LOINC.Blood_pressure_systolic)
                            {
                                x = ((ObservationQuantity)ov).value.value.ToString();
                                u = FormatUtil.ToUnitString(((ObservationQuantity)ov).value.code);
                            }
                            if (ov.code == LOINC.Blood_pressure_diastolic)
                            {
                                d = ((ObservationQuantity)ov).value.value.ToString();
                            }
                        }
                        s = x + "/" + d + " " + u;
                    }
                    else
                   if (code == LOINC.Spirometry)
                    {

                    }
                }
                else
                if (result.category == ObservationCategory.survey)
                {
                    // The answer count is shown only when basedOn has entries. Otherwise a survey
                    // gives an empty string.
                    if (result?.basedOn?.Length > 0)
                        s = result?.values?.Length + " answers";
                }
                else
                {
                    // Each value's ToString is followed by a space, so the text always ends with a
                    // trailing space.
                    foreach (var v in result.values)
                        s = s + v + " ";
                }
            }
            return s;
        }
    }
}
