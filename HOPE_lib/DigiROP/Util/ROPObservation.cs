/*
 * Holds the DigiROP vocabulary of Code constants for observation fields, activities, zones,
 * stages, options, treatments, yes/no answers and oxygen units, plus a scoring table and display
 * helpers. ROPScoreAlgorithm keeps one shared static table of ScoreTuple rows. TrySetTable can
 * replace that table, and CalcScore scans it with Match to turn a zone, stage and option into an
 * integer score. DigiROPText turns codes, dates, ages and patient actions into short display
 * strings, and falls back to a caller-given string or "-" when the input is null.
 */
using System;
using System.Collections.Generic;
using HOPE.Types;
using HOPE.Util;

namespace DigiROP.Util
{
    /// <summary>
    /// Field and category names for ROP observations, built with the one-argument Code constructor,
    /// so no system string is attached to them here.
    /// </summary>
    public class ROPObservationCodes
    {
        /// <summary>
        /// The observation system itself, a Code rather than a plain string, unlike the System
        /// constants in the other code-list classes.
        /// </summary>
        public static readonly Code System = new Code("DigiROP.Observation");

        public static readonly Code ROPExamination = new Code("ROPExamination");
        public static readonly Code ROPTreatment = new Code("ROPTreatment");

        public static readonly Code Right = new Code("Right");
        public static readonly Code Left = new Code("Left");

        public static readonly Code Temporal = new Code("Temporal");
        public static readonly Code Nasal = new Code("Nasal");

        public static readonly Code Stage = new Code("Stage");
        public static readonly Code Zone = new Code("Zone");
        /// <summary>
        /// These three carry the same text as OptionCode.Preplus, Plus and APROP but are separate
        /// objects, so whether they compare equal to those depends on Code's equality.
        /// </summary>
        public static readonly Code Preplus = new Code("Preplus");
        public static readonly Code Plus = new Code("Plus");
        public static readonly Code APROP = new Code("APROP");

        public static readonly Code Option = new Code("Option");
        public static readonly Code Haemorrhage = new Code("Haemorrhage");

        public static readonly Code Notch = new Code("Notch");


        public static readonly Code Diagnosis = new Code("Diagnosis");

        /// <summary>
        /// Kept but marked obsolete; NextActivityCode and NextActivityDays below cover the next
        /// step as a code plus a day count.
        /// </summary>
        [System.Obsolete]
        public static readonly Code NextExaminationDays = new Code("NextExaminationDays");

        public static readonly Code NextActivityCode = new Code("NextActivityCode");
        public static readonly Code NextActivityDays = new Code("NextActivityDays");

        public static readonly Code Comments = new Code("Comments");


        public static readonly Code TreatmentType = new Code("TreatmentType");
        public static readonly Code LaserTreatmentType = new Code("LaserTreatmentType");


        public static readonly Code LaserNbrSpots = new Code("Laser.NbrSpots");
        public static readonly Code LaserStrength = new Code("Laser.Strength");

        public static readonly Code AntiVEGFPreparation = new Code("AntiVEGF.Preparation");
        public static readonly Code AntiVEGFDose = new Code("AntiVEGF.Dose");

        public static readonly Code OtherSurgeryDescription = new Code("OtherSurgery.Description");

        public static readonly Code Oxygen = new Code("OxygenSuppl");
        public static readonly Code NotCompletedDueToDeath = new Code("NotCompletedDueToDeath");
    }

    public static class ActivityCode
    {
        public static readonly Code Undefined = new Code("Undefined");
        /// <summary>
        /// The value text is "Done", not "Completed", so anything persisted or parsed sees "Done".
        /// </summary>
        public static readonly Code Completed = new Code("Done");

        public static readonly Code Examination = new Code("Examination");
        public static readonly Code Treatment = new Code("Treatment");
    }

    public static class ZoneCode
    {

        /// <summary>
        /// "-" marks a value not yet set; unlike Any it is not a wildcard, so an Undefined zone
        /// matches only table rows that use ZoneCode.Any.
        /// </summary>
        public static readonly Code Undefined = new Code("-");

        public static readonly Code Zone_I = new Code("I");
        public static readonly Code Zone_IIP = new Code("IIP");
        public static readonly Code Zone_II = new Code("II");
        public static readonly Code Zone_III = new Code("III");

        /// <summary>
        /// "*" is the wildcard that Match accepts for any input zone when it appears in a
        /// ScoreTable row.
        /// </summary>
        public static readonly Code Any = new Code("*");
    }

    public static class StageCode
    {

        /// <summary>
        /// Same "-"/"*" convention as ZoneCode; in Match only Any is a wildcard.
        /// </summary>
        public static readonly Code Undefined = new Code("-");

        public static readonly Code Stage_0 = new Code("0");
        public static readonly Code Stage_1 = new Code("1");
        public static readonly Code Stage_2 = new Code("2");
        public static readonly Code Stage_3 = new Code("3");
        public static readonly Code Stage_4A = new Code("4A");
        public static readonly Code Stage_4B = new Code("4B");
        public static readonly Code Stage_5 = new Code("5");

        public static readonly Code Any = new Code("*");
    }

    public static class OptionCode
    {

        /// <summary>
        /// Same "-"/"*" convention as ZoneCode; in the score table a null option is a third case,
        /// handled separately by Match.
        /// </summary>
        public static readonly Code Undefined = new Code("-");

        public static readonly Code Preplus = new Code("Preplus");
        public static readonly Code Plus = new Code("Plus");
        public static readonly Code APROP = new Code("APROP");

        public static readonly Code Any = new Code("*");
    }

    public static class TreatmentCode
    {

        public static readonly Code Undefined = new Code("-");
        public static readonly Code Laser = new Code("Laser");
        public static readonly Code Cerclage = new Code("Cerclage");
        public static readonly Code Vitrectomy = new Code("Vitrectomy");
        public static readonly Code Cryo = new Code("Cryo");
        public static readonly Code AntiVEGFInjection = new Code("AntiVEGFInjection");
        public static readonly Code OtherSurgery = new Code("OtherSurgery");
    }

    public static class LaserTreatmentCode
    {
        public static Code Unknown = new Code("Unknown");
        public static Code Diode = new Code("Diode");
        public static Code Argon = new Code("Argon");
    }

    public static class YNCode
    {
        public static Code Yes = new Code("Yes");
        public static Code No = new Code("No");
        public static Code Undefined = new Code("Undefined");

        /// <summary>
        /// Swaps Yes and No; anything else, including Undefined and null, becomes Undefined.
        /// </summary>
        public static Code Invert(Code code)
        {
            if (code == YNCode.Yes) return YNCode.No;
            if (code == YNCode.No) return YNCode.Yes;

            return YNCode.Undefined;
        }

        /// <summary>
        /// Only Yes counts as selected; No, Undefined and null all give false.
        /// </summary>
        public static bool IsSelected(Code code)
        {
            return code == YNCode.Yes;
        }
    }

    public static class IVHStageCode
    {
        /// <summary>
        /// "No haemorrhage" shares the text "0" with the numbered stages, so a stage value of "0"
        /// means None.
        /// </summary>
        public static readonly Code None = new Code("0");

        public static readonly Code Stage_1 = new Code("1");
        public static readonly Code Stage_2 = new Code("2");
        public static readonly Code Stage_3 = new Code("3");
        public static readonly Code Stage_4 = new Code("4");

    }

    public static class OxygenUnitCode
    {
        /// <summary>
        /// The same "ucum" string that UCUM.System uses, so these unit codes sit in the same system
        /// as the general unit list.
        /// </summary>
        public const string System = "ucum";

        public static readonly Code Percent = new Code("%", System);
        public static Code LiterPerMinute = new Code("L/min", System);
    }

    public static class ROPScoreAlgorithm
    {
        /// <summary>
        /// One row of the score table: a score plus the zone, stage and option pattern it applies
        /// to, where Any fields are wildcards and a null Option has its own rule in Match.
        /// </summary>
        class ScoreTuple
        {
            public int Score;
            public Code Zone;
            public Code Stage;
            public Code Option;

            /// <summary>
            /// Option defaults to null, which is how most zone/stage rows in ScoreTable are
            /// written.
            /// </summary>
            public ScoreTuple(int score, Code zone, Code stage, Code option = null)
            {
                this.Score = score;
                this.Zone = zone;
                this.Stage = stage;
                this.Option = option;
            }

        }
        /// <summary>
        /// Replaces the shared score table used by every later CalcScore call with rows copied from
        /// tbl; a null tbl leaves the current table unchanged, and an empty array leaves a table in
        /// which nothing matches, so CalcScore then returns null.
        /// </summary>
        public static void TrySetTable(HOPE.Types.ScoreTableItem[] tbl)
        {
            if (tbl != null)
            {
                List<ScoreTuple> lst = new List<ScoreTuple>();
                foreach (var it  in tbl)
                {
                    lst.Add(new ScoreTuple(it.Score, it.Zone, it.Stage, it.Option));

                }
                ScoreTable = lst;
            }

        }
        /// <summary>
        /// A null option matches any option except Plus and APROP
        /// </summary>
        static IEnumerable<ScoreTuple> ScoreTable = new ScoreTuple[] {
            new ScoreTuple(0,  ZoneCode.Any, StageCode.Stage_0, OptionCode.Any),

            new ScoreTuple(1,  ZoneCode.Zone_III, StageCode.Stage_1),
            new ScoreTuple(2,  ZoneCode.Zone_III, StageCode.Stage_2),
            new ScoreTuple(3,  ZoneCode.Zone_III, StageCode.Stage_3),
            new ScoreTuple(4,  ZoneCode.Zone_III, StageCode.Stage_1, OptionCode.Plus),
            new ScoreTuple(6,  ZoneCode.Zone_III, StageCode.Stage_2, OptionCode.Plus),
            new ScoreTuple(9,  ZoneCode.Zone_III, StageCode.Stage_3, OptionCode.Plus),


            new ScoreTuple(5,  ZoneCode.Zone_II,  StageCode.Stage_1),
            new ScoreTuple(7,  ZoneCode.Zone_II,  StageCode.Stage_2),
            new ScoreTuple(8,  ZoneCode.Zone_II,  StageCode.Stage_3),
            new ScoreTuple(11, ZoneCode.Zone_II,  StageCode.Stage_1, OptionCode.Plus),
            new ScoreTuple(13, ZoneCode.Zone_II,  StageCode.Stage_2, OptionCode.Plus),
            new ScoreTuple(14, ZoneCode.Zone_II,  StageCode.Stage_3, OptionCode.Plus),

            new ScoreTuple(5,  ZoneCode.Zone_IIP, StageCode.Stage_1),
            new ScoreTuple(7,  ZoneCode.Zone_IIP, StageCode.Stage_2),
            new ScoreTuple(8,  ZoneCode.Zone_IIP, StageCode.Stage_3),
            new ScoreTuple(11, ZoneCode.Zone_IIP, StageCode.Stage_1, OptionCode.Plus),
            new ScoreTuple(13, ZoneCode.Zone_IIP, StageCode.Stage_2, OptionCode.Plus),
            new ScoreTuple(14, ZoneCode.Zone_IIP, StageCode.Stage_3, OptionCode.Plus),

            new ScoreTuple(10, ZoneCode.Zone_I,   StageCode.Stage_1),
            new ScoreTuple(12, ZoneCode.Zone_I,   StageCode.Stage_2),
            new ScoreTuple(16, ZoneCode.Zone_I,   StageCode.Stage_3),
            new ScoreTuple(15, ZoneCode.Zone_I,   StageCode.Stage_1, OptionCode.Plus),
            new ScoreTuple(17, ZoneCode.Zone_I,   StageCode.Stage_2, OptionCode.Plus),
            new ScoreTuple(18, ZoneCode.Zone_I,   StageCode.Stage_3, OptionCode.Plus),

            new ScoreTuple(19, ZoneCode.Any, StageCode.Any, OptionCode.APROP),
            new ScoreTuple(20, ZoneCode.Any, StageCode.Stage_4A, OptionCode.Any),
            new ScoreTuple(21, ZoneCode.Any, StageCode.Stage_4B, OptionCode.Any),
            new ScoreTuple(22, ZoneCode.Any, StageCode.Stage_5, OptionCode.Any)

        };

        /// <summary>
        /// A row matches only when zone, stage and option each pass: the row value equals the input
        /// or is the wildcard for that field.
        /// </summary>
        static bool Match(ScoreTuple t, Code zone, Code stage, Code option)
        {
            bool res = true;
            res &= t.Zone == zone || t.Zone == ZoneCode.Any;
            res &= t.Stage == stage || t.Stage == StageCode.Any;
            // A null row option accepts every input option except Plus and APROP, so Preplus,
            // Undefined or a null input scores like a row with no option; for example, zone III,
            // stage 1, Preplus matches the score-1 row, not the score-4 Plus row.
            res &= (t.Option == OptionCode.Any) || (t.Option == null && option != OptionCode.Plus && option != OptionCode.APROP) || t.Option == option;

            return res;
        }

        /// <summary>
        /// Use to calc score if all criterial are known
        /// Not safe to use if unknown
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="stage"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static int? CalcScore(Code zone, Code stage, Code option)
        {
            // Stays null when no row matches; for example, ZoneCode.Undefined with stage 1 fails
            // every zone-specific row, and it also fails the Any rows because they need stage 0,
            // 4A, 4B, 5 or APROP.
            int? score = null;

            List<ScoreTuple> match = new List<ScoreTuple>();

            // Every row is checked rather than stopping at the first hit, so table order decides
            // the result when several rows match.
            foreach (var r in ScoreTable)
            {
                if (Match(r, zone, stage, option))
                {
                    match.Add(r);
                    // The last matching row wins; for example, stage 0 with option APROP matches
                    // both the score-0 row and the score-19 APROP row, so the result is 19. Zone
                    // II, stage 2, Plus matches only the row giving 13.
                    score = r.Score;
                }
            }

            // Multiple matches are only logged to the console and still return the last score
            // found.
            if (match.Count > 1) Console.WriteLine("Multiple matches in ROPTable");

            return score;
        }
    }

    public static class DigiROPText
    {
        /// <summary>
        /// Delegates to StringUtil.ToString, passing null_string through for the empty case.
        /// </summary>
        public static string StageString(Code stage, string null_string = "")
        {
            return StringUtil.ToString(stage, null_string);
        }

        public static string ZoneString(Code zone, string null_string = "")
        {
            return StringUtil.ToString(zone, null_string);
        }

        /// <summary>
        /// Maps the three known options to fixed labels; Undefined, Any, any other code and null
        /// all return null_string.
        /// </summary>
        public static string OptionString(Code code, string null_string = "")
        {
            if (code != null)
                if (code == OptionCode.Preplus) return "Preplus";
                else if (code == OptionCode.Plus) return "Plus";
                else if (code == OptionCode.APROP) return "AROP";

            return null_string;
        }
        /// <summary>
        /// No shows as empty text unless display_no is set, so by default only Yes is visible;
        /// Undefined and null always give "".
        /// </summary>
        public static string YNString(Code code, bool display_no = false)
        {
            if (code != null)
                if (code == YNCode.Yes) return "Yes";
                else if (code == YNCode.No) return display_no ? "No" : "";

            return "";
        }
        public static string ToString(HOPE.Types.Age age, string null_string = "")
        {
            return age != null ? age.ToString() : null_string;
        }

        /// <summary>
        /// For a non-null value this prints the enum member name.
        /// </summary>
        public static string ToString(AspectEnum? aspect, string null_string = "")
        {
            return aspect != null ? aspect.ToString() : null_string;
        }

        /// <summary>
        /// The result is a day count; its sign is flipped when future is true. ToStringDowOrRel
        /// treats a DaysFromToday result of 1 as yesterday, so with future=true a date three days
        /// ahead (-3) shows as "3". A null null_string is turned into "".
        /// </summary>
        public static string DaysFromTodayString(DateTime? local_dt, DateTime local_now, bool future = false, string null_string = "")
        {
            if (local_dt != null)
            {
                int sign = future ? -1 : 1;
                int days = DateUtil.DaysFromToday(local_dt.Value, local_now);
                return (sign * days).ToString();
            }
            else return null_string != null ? null_string : "";
        }

        /// <summary>
        /// Formats as "date (label)", where the label is "today", "yesterday" or "tomorrow" for
        /// offsets 0, 1 and -1, and the weekday name for any other offset; a null date gives "-".
        /// </summary>
        public static string ToStringDowOrRel(DateTime? local_dt, DateTime local_today, bool include_time = false)
        {
            if (local_dt != null)
            {
                var date_text = DateUtil.ToString(local_dt.Value, include_time);

                string day_text = "";

                var diffdays = DateUtil.DaysFromToday(local_dt.Value, local_today);

                if (diffdays == 0) day_text = "today";
                else if (diffdays == 1) day_text = "yesterday";
                else if (diffdays == -1) day_text = "tomorrow";
                else day_text = StringUtil.ToString(local_dt.Value.DayOfWeek);


                return date_text + " (" + day_text + ")";

            }
            else return "-";
        }

        /// <summary>
        /// Extension on DateTime?: formats as "date (N)", with N from DaysFromTodayString and the
        /// same future sign rule; a null date gives "-" before DaysFromTodayString is reached.
        /// </summary>
        public static string ToStringNumRel(this DateTime? local_dt, DateTime local_today, bool include_time = false, bool future = false)
        {
            if (local_dt != null)
            {

                var date_text = DateUtil.ToString(local_dt.Value, include_time);

                var days_text = DaysFromTodayString(local_dt, local_today, future);

                return date_text + " (" + days_text + ")";

            }
            else return "-";
        }

        public static string TabletText(bool IsTabletMode)
        {
            return IsTabletMode ? "Tablet" : "Desktop";
        }

        public static string FullScreenText(bool UseFullScreenMode)
        {
            return UseFullScreenMode ? "Full" : "Frame";
        }

        /// <summary>
        /// Short list labels for patient actions; null and any action not listed give "".
        /// </summary>
        public static string ToString(HOPE.Types.ROPPatient.ActionEnum? action)
        {

            if (action == HOPE.Types.ROPPatient.ActionEnum.Complete) return "Compl";
            else if (action == HOPE.Types.ROPPatient.ActionEnum.FirstExamination) return "New";
            else if (action == HOPE.Types.ROPPatient.ActionEnum.IncompleteExamination) return "Inc";
            else if (action == HOPE.Types.ROPPatient.ActionEnum.NewExamination) return "Ex";
            else if (action == HOPE.Types.ROPPatient.ActionEnum.NewTreatment) return "Tr";
            else return "";
        }

        /// <summary>
        /// Extension on ScoreObservation: a null observation returns on_empty; otherwise the text
        /// comes from the observation's own ToString overload taking on_empty.
        /// </summary>
        public static string ToString(this ScoreObservation observation, string on_empty = "")
        {
            return observation != null ? observation.ToString(on_empty) : on_empty;
        }
    }
}
