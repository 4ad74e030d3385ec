/*
 * Wraps a Patient with its observations and activities and derives clinical views from them.
 * Attributes such as gestational age, birth weight, NEC or location are not fields; they are
 * stored as string extensions on the wrapped patient, so each getter parses text and each setter
 * writes text back. GetActivityObservations pairs each single activity with the observation its
 * outcome reference names and keeps unclaimed observations as pairs of their own. The
 * practitioner-relevant filters, LastExamination, the upcoming-activity lists and RequiredAction
 * all build on that pairing and recompute it on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using DigiROP.Util;
using HOPE.Util;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class ROPPatient
    {
        /// <summary>
        /// Extension keys that the properties below read and write on the patient; changing a value
        /// means extensions written under the old key are no longer found.
        /// </summary>
        public const string GestationalAgeField = "GestationalAge";
        public const string BirthWeightField = "BirthWeight";
        public const string PredictionField = "Prediction";
        public const string NECField = "NEC";
        public const string SepsisField = "Sepsis";
        public const string NoBreastmilkField = "NoBreastmilk";
        public const string IVHField = "IVH";
        public const string MultipleBirthField = "MultipleBirth";
        public const string DeceasedField = "Deceased";
        public const string WinropAlarmField = "WinropAlarm";

        public const string LastSwedropField = "LastSwedrop";

        public const string LocationField = "Location";
        public const string LocationTextField = "Location.Text";
        public const string InHomeField = "InHome";

        public const string LOCATION_HOME = "HOME";

        [DataMember]
        public Patient patient;
        /// <summary>
        /// These start empty on a newly built instance; Examinations and Treatments loop over the
        /// array directly, while GetActivityObservations goes through NullSafe.
        /// </summary>
        [DataMember]
        public Observation[] observations = Array.Empty<Observation>();
        [DataMember]
        public Activity[] activities = Array.Empty<Activity>();

        /// <summary>
        /// The patient may be omitted, but ToRef and every extension-backed property dereference
        /// it.
        /// </summary>
        public ROPPatient(Patient p = null)
        {
            this.patient = p;
        }

        public PatientRef ToRef()
        {
            return patient.ToRef<PatientRef>();
        }

        /// <summary>
        /// A lazy filter on observation code; it is evaluated again on each enumeration.
        /// </summary>
        public IEnumerable<Observation> Examinations
        {
            get
            {
                foreach (Observation o in observations)
                {
                    if (o.code == ROPObservationCodes.ROPExamination)
                        yield return o;
                }
            }
        }

        public IEnumerable<Observation> Treatments
        {
            get
            {
                foreach (Observation o in observations)
                {
                    if (o.code == ROPObservationCodes.ROPTreatment)
                        yield return o;
                }
            }
        }

        /// <summary>
        /// Builds the timeline of activity/observation pairs. Observations are indexed by guid; a
        /// later duplicate guid overwrites an earlier one. Each single activity gets a pair. If the
        /// first outcome reference of the activity matches an indexed observation, that observation
        /// is attached and removed from the index. Whatever is left in the index becomes a pair
        /// without an activity. The list is then sorted by each pair's Effective date.
        /// </summary>
        protected List<ActivityObservation> GetActivityObservations()
        {
            List<ActivityObservation> res = new List<ActivityObservation>();
            List<ActivityObservation> active = new List<ActivityObservation>();
            List<ActivityObservation> planned = new List<ActivityObservation>();
            List<ActivityObservation> other = new List<ActivityObservation>();
            Dictionary<string, Observation> dict = new Dictionary<string, Observation>();

            foreach (Observation o in NullSafe.ExistingItems(observations))
                dict[o.guid] = o;

            foreach (Activity act in NullSafe.ExistingItems(activities))
            {
                if (act.type == Activity.Type.single)
                {
                    ActivityObservation ao = new ActivityObservation()
                    {
                        activity = act
                    };
                    ObservationRef foundObsAct = act?.outcomeReference?.FirstOrDefault();
                    if (foundObsAct != null)
                    {
                        // Removing the match means an observation named by two activities is
                        // attached only to the first of them in activities order.
                        if (dict.TryGetValue(foundObsAct.guid, out Observation obs))
                        {
                            ao.Add(obs);
                            dict.Remove(foundObsAct.guid);
                        }
                    }
                    if (ao.lastObservation != null)
                        active.Add(ao);
                    else
                        planned.Add(ao);

                    res.Add(ao);
                }
            }
            ActivityObservation aoo;
            // Observations no single activity claimed, such as those no outcome reference points
            // at, become pairs with no activity.
            foreach (Observation obs in NullSafe.ExistingItems(dict.Values))
            {
                aoo = new ActivityObservation();
                aoo.Add(obs);
                other.Add(aoo);
                res.Add(aoo);
            }

            // List.Sort is not stable, so pairs with equal Effective dates may come out in any
            // order.
            res.Sort((x, y) => DateUtil.Compare(x.Effective, y.Effective));
            // Test mode checks that each observation points back through basedOn to exactly the
            // activity it is paired with; WarningIf only reports the condition it is given.
            if (TestMode)
            {
                foreach (ActivityObservation ao in NullSafe.ExistingItems(res))
                {
                    foreach (Observation obs in NullSafe.ExistingItems(ao.observations))
                    {
                        // The empty check comes first, so basedOn[0] is only read when at least
                        // one entry exists.
                        if (!WarningIf(obs.basedOn.IsNullOrEmpty(), "Empty basedOn"))
                        {
                            WarningIf(obs.basedOn.Length > 1, "Multuple basedOn");
                            WarningIf(obs.basedOn[0].guid != ao.activity?.guid, "Inconsistent basedOn");
                        };
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Returns cond unchanged, so a call can serve as a guard in an if.
        /// </summary>
        public bool WarningIf(bool cond, string text)
        {
            if (cond) { }
            return cond;
        }

        /// <summary>
        /// Keeps pairs whose latest observation is an examination or a treatment, or whose activity
        /// code IsA AP or PC; all other pairs, such as unclaimed observations of other codes, are
        /// dropped. The sorted timeline order is kept.
        /// </summary>
        public List<ActivityObservation> GetPractitionerRelevantActivityObservations()
        {
            List<ActivityObservation> res = new List<ActivityObservation>();
            List<ActivityObservation> actObs = GetActivityObservations();
            foreach (ActivityObservation ao in NullSafe.ExistingItems(actObs))
            {
                bool include = false;
                Observation obs = ao.lastObservation;
                // When the pair has no observation, obs?.code is null; the comparison is then
                // false and include stays as it was.
                include |= obs?.code == ROPObservationCodes.ROPExamination;
                include |= obs?.code == ROPObservationCodes.ROPTreatment;
                include |= ao.activity?.code != null && ao.activity.code.IsA(HOPEActivityType.AP, true);
                include |= ao.activity?.code != null && ao.activity.code.IsA(HOPEActivityType.PC, true);
                if (include)
                    res.Add(ao);
            }
            return res;
        }

        /// <summary>
        /// Activities of the relevant pairs in timeline order; pairs built from unclaimed
        /// observations have no activity and are skipped.
        /// </summary>
        public List<Activity> GetPractitionerRelevantActivities()
        {
            List<Activity> res = new List<Activity>();
            List<ActivityObservation> actObs = GetPractitionerRelevantActivityObservations();
            foreach (ActivityObservation ao in NullSafe.ExistingItems(actObs))
            {
                if (ao.activity != null)
                    res.Add(ao.activity);
            }
            return res;
        }
        /// <summary>
        /// Flattens every observation held by the relevant pairs, in timeline order.
        /// </summary>
        public List<Observation> GetPractitionerRelevantObservations()
        {
            List<Observation> res = new List<Observation>();
            List<ActivityObservation> actObs = GetPractitionerRelevantActivityObservations();
            foreach (ActivityObservation ao in NullSafe.ExistingItems(actObs))
            {
                foreach (Observation o in NullSafe.ExistingItems(ao.observations))
                    res.Add(o);
            }
            return res;
        }


        /// <summary>
        /// Stored as a whole number of days; the getter gives null when the extension is missing or
        /// cannot be read as an int.
        /// </summary>
        public Age GestationalAge
        {
            get
            {
                if (patient.TryGetIntExtension(GestationalAgeField, out int i))
                    return new Age(i);
                else
                    return null;
            }
            set => patient.SetExtension(GestationalAgeField, value?.TotalDays.ToString());
        }
        /// <summary>
        /// Nullable wrappers: a missing or unparseable extension reads as null, and the setter
        /// stores the value's ToString text, for example "True" for a bool.
        /// </summary>
        public int? BirthWeight
        {
            get => patient.TryGetIntExtension(BirthWeightField, out int i) ? (int?)i : (int?)null;
            set => patient.SetExtension(BirthWeightField, value?.ToString());
        }
        public int? Prediction
        {
            get => patient.TryGetIntExtension(PredictionField, out int i) ? (int?)i : (int?)null;
            set => patient.SetExtension(PredictionField, value?.ToString());
        }
        public bool? MultipleBirth
        {
            get => patient.TryGetBoolExtension(MultipleBirthField, out bool b) ? (bool?)b : (bool?)null;
            set => patient.SetExtension(MultipleBirthField, value?.ToString());
        }
        public bool? Deceased
        {
            get => patient.TryGetBoolExtension(DeceasedField, out bool b) ? (bool?)b : (bool?)null;
            set => patient.SetExtension(DeceasedField, value?.ToString());
        }

        /// <summary>
        /// Code-valued extensions store only the code string; the getter rebuilds a Code through
        /// TryGetCodeExtension and returns null when that fails.
        /// </summary>
        public Code WinropAlarm
        {
            get
            {
                if (patient.TryGetCodeExtension(WinropAlarmField, out Code v))
                    return v;
                else
                    return null;
            }
            set => patient.SetExtension(WinropAlarmField, value?.code);
        }
        public string LastSwedrop
        {
            get => patient.GetExtension(LastSwedropField);
            set => patient.SetExtension(LastSwedropField, value);
        }
        public Code NEC
        {
            get
            {
                if (patient.TryGetCodeExtension(NECField, out Code v))
                    return v;
                else
                    return null;
            }
            set => patient.SetExtension(NECField, value?.code);
        }
        public Code Sepsis
        {
            get
            {
                if (patient.TryGetCodeExtension(SepsisField, out Code v))
                    return v;
                else
                    return null;
            }
            set => patient.SetExtension(SepsisField, value?.code);
        }

        public Code NoBreastmilk
        {
            get
            {
                if (patient.TryGetCodeExtension(NoBreastmilkField, out Code v))
                    return v;
                else
                    return null;
            }
            set => patient.SetExtension(NoBreastmilkField, value?.code);
        }
        public Code IVH
        {
            get
            {
                if (patient.TryGetCodeExtension(IVHField, out Code v))
                    return v;
                else
                    return null;
            }
            set => patient.SetExtension(IVHField, value?.code);
        }
        /// <summary>
        /// This is static, so turning it on enables the checks in GetActivityObservations for all
        /// instances.
        /// </summary>
        public static bool TestMode = false;

        /// <summary>
        /// Each reference to IVH parses the extension again. Both a missing value and a value equal
        /// to IVHStageCode.None give false.
        /// </summary>
        public bool HasIVH
        {
            get
            {
                return IVH != null && IVH != IVHStageCode.None;
            }
        }
        public Code LocationCode
        {
            // Unlike the other code properties, this goes straight to Code.Create with the fixed
            // system "HOPE.Location" instead of TryGetCodeExtension.
            get => Code.Create(patient.GetExtension(LocationField), "HOPE.Location");
            set => patient.SetExtension(LocationField, value?.code);
        }
        public string LocationText
        {
            get => patient.GetExtension(LocationTextField);
            set => patient.SetExtension(LocationTextField, value);
        }

        public static string Yes = "Yes";

        /// <summary>
        /// True is stored as the text in Yes, and false passes null; any other stored text also
        /// reads as false.
        /// </summary>
        public bool HomeCare
        {
            get
            {
                return patient.GetExtension(InHomeField) == Yes;
            }
            set
            {
                patient.SetExtension(InHomeField, value ? Yes : null);
            }
        }

        public Age PatientAge(DateTime at)
        {
            return Age.Diff(at, patient.birthDate);
        }

        /// <summary>
        /// The sum of GestationalAge and PatientAge(at), computed by Age's + operator.
        /// </summary>
        public Age PMA(DateTime at)
        {
            return GestationalAge + PatientAge(at);
        }

        /// <summary>
        /// The earliest upcoming activity that has a start and is not_started; a tie keeps the
        /// activity found first.
        /// </summary>
        public Activity NextActivity()
        {
            Activity res = null;
            List<Activity> upcomming = UpcomingActivities();
            foreach (Activity a in upcomming)
            {
                if (a?.start != null && a.status == Activity.Status.not_started)
                    if (res == null || DateUtil.Compare(a.start.value, res.start.value) < 0)
                        res = a;
            }
            return res;
        }

        /// <summary>
        /// The latest relevant observation by effective date, counting both examinations and
        /// treatments; a tie keeps the one listed earlier.
        /// </summary>
        public Observation LastExamination()
        {
            Observation res = null;
            List<Observation> observs = GetPractitionerRelevantObservations();
            foreach (Observation o in observs)
            {
                if (o != null && (o.code == ROPObservationCodes.ROPExamination || o.code == ROPObservationCodes.ROPTreatment))
                    if (res == null || DateUtil.Compare(o.effective, res.effective) > 0)
                        res = o;
            }
            return res;
        }

        /// <summary>
        /// Walks the sorted timeline and keeps the last pair whose latest observation yields a
        /// score, which is the most recent scorable one in Effective order.
        /// </summary>
        public ScoreObservation LastROP()
        {
            ScoreObservation res = null;
            List<ActivityObservation> aos = GetPractitionerRelevantActivityObservations();
            foreach (ActivityObservation ao in NullSafe.ExistingItems(aos))
            {
                ScoreObservation so = ao?.lastObservation?.CalcScore();
                if (so != null)
                    res = so;
            }
            return res;
        }

        /// <summary>
        /// Folds each examination's score through ScoreObservation.Max, starting from null;
        /// treatments are left out because Examinations filters by code.
        /// </summary>
        public ScoreObservation WorstROP()
        {
            ScoreObservation res = null;
            foreach (Observation o in Examinations)
            {
                ScoreObservation so = o.CalcScore();
                res = ScoreObservation.Max(res, so);
            }
            return res;
        }
        /// <summary>
        /// The same fold, scoring only the given side.
        /// </summary>
        public ScoreObservation WorstROP(SideEnum side)
        {
            ScoreObservation res = null;
            foreach (Observation o in Examinations)
            {
                ScoreObservation so = o.CalcScore(side);
                res = ScoreObservation.Max(res, so);
            }
            return res;
        }


        /// <summary>
        /// Joins the comment blocks of relevant observations in timeline order, each ended by a new
        /// line; observations without a comment add nothing.
        /// </summary>
        public string CommentsText()
        {
            StringBuilder sb = new StringBuilder();
            List<Observation> observs = GetPractitionerRelevantObservations();
            foreach (Observation o in observs)
            {
                string c = CreateCommentText(o);
                if (!string.IsNullOrEmpty(c))
                {
                    sb.AppendLine(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// A block is a header line, "---- " then the effective date, three spaces, the author's
        /// title and " ----", followed by the comment text. The result is empty when there is no
        /// comment.
        /// </summary>
        protected string CreateCommentText(Observation obs)
        {
            string res = "";
            if (!string.IsNullOrEmpty(obs.Comment()))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("---- ");
                sb.Append(DateUtil.ToString(obs.effective, false));
                sb.Append("   ");
                sb.Append(obs.author?.title);
                sb.Append(" ----");
                sb.AppendLine();
                sb.Append(obs.Comment());
                res = sb.ToString();
            }
            return res;
        }



        /// <summary>
        /// Relevant activities that are not completed, start strictly after start_after and do not
        /// start after start_before. A null bound is ignored, but once either bound is given, an
        /// activity without a start is left out. With bounds at day 1 and day 10, a start on day 1
        /// is dropped and one on day 10 is kept.
        /// </summary>
        public List<Activity> GetIncompleteActivitiesByStart(DateTime? start_after, DateTime? start_before = null)
        {
            List<Activity> res = new List<Activity>();
            List<Activity> prac = GetPractitionerRelevantActivities();
            foreach (Activity a in NullSafe.ExistingItems(prac))
            {
                if (a.status != Activity.Status.completed &&
                        (!start_after.HasValue || (a.start != null && DateUtil.Compare(a.start.value, start_after.Value) > 0))
                     && (!start_before.HasValue || (a.start != null && !(DateUtil.Compare(a.start.value, start_before.Value) > 0))))
                {
                    res.Add(a);
                }
            }
            return res;
        }

        /// <summary>
        /// Counts from the last examination's effective date; with no examination the lower bound
        /// is null, so every incomplete relevant activity qualifies.
        /// </summary>
        public List<Activity> UpcomingActivities()
        {
            return GetIncompleteActivitiesByStart(LastExamination()?.effective);
        }
        /// <summary>
        /// Only upcoming activities still in not_started; any other non-completed status is
        /// excluded.
        /// </summary>
        public List<Activity> UnconfirmedFutureActivities()
        {
            List<Activity> res = new List<Activity>();
            List<Activity> acts = UpcomingActivities();
            foreach (Activity a in acts)
            {
                if (a.status == Activity.Status.not_started)
                    res.Add(a);
            }
            return res;
        }



        /// <summary>
        /// Rebuilds the whole pairing on each read; RequiredAction reads this together with
        /// HasAppointments.
        /// </summary>
        public bool HasObservations
        {
            get
            {
                List<Observation> observs = GetPractitionerRelevantObservations();
                return observs.Count > 0;
            }
        }

        /// <summary>
        /// True if any relevant activity's code IsA AP.
        /// </summary>
        public bool HasAppointments
        {
            get
            {
                bool res = false;
                List<Activity> acts = GetPractitionerRelevantActivities();
                foreach (Activity a in NullSafe.ExistingItems(acts))
                    res |= a.code != null && a.code.IsA(HOPEActivityType.AP, true);

                return res;
            }
        }

        public enum ActionEnum
        {
            None,
            FirstExamination,
            NewExamination,
            NewTreatment,
            IncompleteExamination,
            Complete
        }
        /// <summary>
        /// FirstExamination when there is neither an AP activity nor any relevant observation.
        /// Otherwise the last examination or treatment decides: without a usable next-activity
        /// entry the result is IncompleteExamination. If the entry asks for an examination or
        /// treatment and no upcoming activity has the matching physical type, the result is
        /// NewExamination or NewTreatment. Completed gives Complete. Every other case gives None,
        /// including no last observation or a matching activity already present.
        /// </summary>
        public ActionEnum RequiredAction()
        {
            ActionEnum res = ActionEnum.None;
            {
                if (!HasAppointments && !HasObservations)
                    res = ActionEnum.FirstExamination;
                if (res == ActionEnum.None)
                {
                    Observation last = LastExamination();
                    if (last != null)
                    {
                        if (!HasNextActivitySpecified(last))
                        {
                            res = ActionEnum.IncompleteExamination;
                        }
                        else
                        {
                            ROPNextActivity nextAction = last.NextActivity();
                            if (nextAction.NextActivityCode == ActivityCode.Treatment || nextAction.NextActivityCode == ActivityCode.Examination)
                            {
                                Code atype = nextAction.NextActivityCode;
                                List<Activity> upcoming = UpcomingActivities();
                                bool found = false;
                                foreach (Activity act in upcoming)
                                {
                                    // found becomes true only for an activity whose code equals
                                    // the physical type matching the requested next activity; |=
                                    // keeps it true once set.
                                    found |= (atype == ActivityCode.Examination) && (act.code == HOPEActivityType.AP_Physical_Examination);
                                    found |= (atype == ActivityCode.Treatment) && (act.code == HOPEActivityType.AP_Physical_Treatment);
                                }
                                if (!found)
                                {
                                    res = atype == ActivityCode.Examination ? ActionEnum.NewExamination : ActionEnum.NewTreatment;
                                }
                            }
                            else if (nextAction.NextActivityCode == ActivityCode.Completed)
                            {
                                res = ActionEnum.Complete;
                            }
                        }

                    }
                }

            }
            return res;
        }

        /// <summary>
        /// Short labels for four known activity codes; any other code falls back to Title(), and a
        /// null activity yields null through the null-conditional.
        /// </summary>
        public static string TypeString(Activity activity)
        {
            Code atype = activity?.code;
            if (atype == HOPEActivityType.AP_Physical_Examination)
                return "Examin";
            else if (atype == HOPEActivityType.AP_Physical_Treatment)
                return "Treatm";
            else if (atype == HOPEActivityType.PC_Admission)
                return "Transf";
            else if (atype == HOPEActivityType.PC_Discharge)
                return "Disch";
            else
                return activity?.Title();
        }


        /// <summary>
        /// True only when the observation has a next-activity entry whose code is set and not
        /// Undefined and, if the entry RequiresDays, whose day count is present. RequiredAction
        /// calls this before it reads NextActivityCode.
        /// </summary>
        public bool HasNextActivitySpecified(Observation obs)
        {
            bool res = true;
            ROPNextActivity nextAction = obs.NextActivity();
            res &= nextAction != null;
            if (res)
            {
                res &= (nextAction.NextActivityCode != null) && (nextAction.NextActivityCode != ActivityCode.Undefined);
            }
            if (res)
            {
                if (nextAction.RequiresDays)
                {
                    res &= nextAction.NextActivityDays != null;
                }
            }
            return res;
        }

        /// <summary>
        /// Virtual; this implementation changes nothing and returns false.
        /// </summary>
        public virtual bool SynchPatientExtensionsNoSave()
        {
            bool res = false;
            if (patient != null)
            {
            }
            return res;
        }
    }
}
