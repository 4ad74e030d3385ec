/*
 * Reads and writes ROP examination items stored on an Observation. Each item is keyed by a code
 * string built from eye side, retinal aspect and item code. A getter and its setter share one key
 * builder, so a value a Set method writes is read back by its matching getter. Option falls back
 * to separate yes/no items when no option code is stored. The score methods score all four
 * side-and-aspect combinations through ScoreObservation, keep the highest, and store it as the
 * form score only when it differs from the stored one.
 */
using DigiROP.Util;
using HOPE.Util;
using System;
using System.Collections.Generic;
using System.Text;

namespace HOPE.Types
{
    // Helper classes for converting ROP- ObservationValues to stronger types

    public class ROPNextActivity
    {
        /// <summary>
        /// Whole number of days until the next activity; null when the stored quantity is missing.
        /// </summary>
        public int? NextActivityDays;
        public Code NextActivityCode;

        /// <summary>
        /// True only for the treatment and examination activity codes, the two activity kinds that
        /// call for a day count.
        /// </summary>
        public bool RequiresDays => (NextActivityCode == ActivityCode.Treatment || NextActivityCode == ActivityCode.Examination);
    }



    /// <summary>
    /// Extension methods over Observation. Each item's storage key comes from one of the
    /// ObservationCode overloads, so a getter and its setter must use the same overload and
    /// arguments to reach the same value.
    /// </summary>
    public static class ObservationSuppl
    {
        /// <summary>
        /// Joins side name, aspect name and item code with dots: SideEnum.Left with
        /// AspectEnum.Nasal gives "Left.Nasal." followed by the item's code. Enum member names go
        /// into the key, so renaming a member changes the stored keys.
        /// </summary>
        public static Code ObservationCode(SideEnum side, AspectEnum aspect, Code item_code)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(side.ToString());
            sb.Append(".");
            sb.Append(aspect.ToString());
            sb.Append(".");
            sb.Append(item_code.code);
            return new Code(sb.ToString());
       }

        /// <summary>
        /// Per-eye key without an aspect: "Right." followed by the item code, for items recorded
        /// once per eye.
        /// </summary>
        public static Code ObservationCode(SideEnum side, Code item_code)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(side.ToString());
            sb.Append(".");
            sb.Append(item_code.code);
            return new Code(sb.ToString());
        }

        /// <summary>
        /// Whole-observation items use the bare item code; this overload keeps call sites uniform
        /// with the keyed ones.
        /// </summary>
        public static Code ObservationCode(Code item_code)
        {
            return item_code;
        }

        #region GetMethods

        public static Code Stage(this Observation obs, SideEnum side, AspectEnum aspect)
        {
            return obs.GetCodeValue(ObservationCode(side, aspect, ROPObservationCodes.Stage));
        }

        public static Code Zone(this Observation obs, SideEnum side, AspectEnum aspect)
        {
            return obs.GetCodeValue(ObservationCode(side, aspect, ROPObservationCodes.Zone));
        }

        /// <summary>
        /// Preplus, Plus and APROP are read only by Option, as its fallback.
        /// </summary>
        private static Code Preplus(this Observation obs, SideEnum side)
        {
            return obs.GetCodeValue(ObservationCode(side, ROPObservationCodes.Preplus));
        }
        private static Code Plus(this Observation obs, SideEnum side)
        {
            return obs.GetCodeValue(ObservationCode(side, ROPObservationCodes.Plus));
        }
        private static Code APROP(this Observation obs, SideEnum side)
        {
            return obs.GetCodeValue(ObservationCode(side, ROPObservationCodes.APROP));
        }

        /// <summary>
        /// An explicitly stored option code wins. Otherwise the yes/no items are tried in the order
        /// Preplus, Plus, APROP, and the first answered Yes decides, so Preplus and Plus both Yes
        /// yields Preplus. With none of them Yes the result is null.
        /// </summary>
        public static Code Option(this Observation obs, SideEnum side)
        {
           Code ret = obs.GetCodeValue(ObservationCode(side, ROPObservationCodes.Option));
            // If no option, derive it from the separate yes/no items
            if (ret == null && (obs.Preplus(side) == YNCode.Yes))
                ret = OptionCode.Preplus;
            if (ret == null && (obs.Plus(side) == YNCode.Yes))
                ret = OptionCode.Plus;
            if (ret == null && (obs.APROP(side) == YNCode.Yes))
                ret = OptionCode.APROP;
            return ret;
        }

        public static Code Haemorrhage(this Observation obs, SideEnum side)
        {
            return obs.GetCodeValue(ObservationCode(side, ROPObservationCodes.Haemorrhage));
        }

        public static Code Notch(this Observation obs, SideEnum side)
        {
            return obs.GetCodeValue(ObservationCode(side, ROPObservationCodes.Notch));
        }

        public static Quantity OxygenSuppl(this Observation obs)
        {
            return obs.GetQuantityValue(ROPObservationCodes.Oxygen);
        }

        /// <summary>
        /// Reads the same Diagnosis key as DiagnosisList, but as a single code value.
        /// </summary>
        public static Code Diagnosis(this Observation obs)
        {
            return obs.GetCodeValue(ROPObservationCodes.Diagnosis);
        }

        public static List<Code> DiagnosisList(this Observation obs)
        {
            return obs.GetCodeValues(ROPObservationCodes.Diagnosis);
        }

        /// <summary>
        /// Builds a new ROPNextActivity on each call from two whole-observation items; the days
        /// quantity's value is cast to int?, so a missing quantity gives null days.
        /// </summary>
        public static ROPNextActivity NextActivity(this Observation obs)
        {
            ROPNextActivity ret = new ROPNextActivity();
            Quantity days = obs.GetQuantityValue(ObservationCode(ROPObservationCodes.NextActivityDays));
            ret.NextActivityDays = (int?)days?.value;
            ret.NextActivityCode = obs.GetCodeValue(ObservationCode(ROPObservationCodes.NextActivityCode));
            return ret;
        }

        /// <summary>
        /// Null when obs, its next activity or the day count is missing; otherwise obs.effective
        /// plus the day count, so 14 days gives a time two weeks after effective.
        /// </summary>
        public static DateTime? NextActivityTime(this Observation obs)
        {
            DateTime? ret = null;
            int? days = obs?.NextActivity()?.NextActivityDays;
            if (days.HasValue)
            {
                ret = obs.effective + TimeSpan.FromDays(days.Value);
            }
            return ret;
        }

        public static string Comment(this Observation obs)
        {
            return obs.GetStringValue(ObservationCode(ROPObservationCodes.Comments));
        }
        #endregion GetMethods

        #region Set methods

        /// <summary>
        /// Writes the same side and aspect key that Stage reads.
        /// </summary>
        public static void SetStage(this Observation obs, SideEnum side, AspectEnum aspect, Code val)
        {
            obs.setCodedValue(ObservationCode(side, aspect, ROPObservationCodes.Stage), val);
        }

        public static void SetZone(this Observation obs, SideEnum side, AspectEnum aspect, Code val)
        {
            obs.setCodedValue(ObservationCode(side, aspect, ROPObservationCodes.Zone), val);
        }

        /// <summary>
        /// Only the Option key is written; the Preplus, Plus and APROP items stay as they were and
        /// still feed Option's fallback whenever the Option item reads null.
        /// </summary>
        public static void SetOption(this Observation obs, SideEnum side, Code val)
        {
            obs.setCodedValue(ObservationCode(side, ROPObservationCodes.Option), val);
        }

        public static void SetHaemorrhage(this Observation obs, SideEnum side, Code val)
        {
            obs.setCodedValue(ObservationCode(side, ROPObservationCodes.Haemorrhage), val);
        }

        public static void SetNotch(this Observation obs, SideEnum side, Code val)
        {
            obs.setCodedValue(ObservationCode(side, ROPObservationCodes.Notch), val);
        }

        public static void SetOxygenSuppl(this Observation obs, Quantity val)
        {
            obs.setQuantityValue(ROPObservationCodes.Oxygen, val);
        }

        public static void SetDiagnosisList(this Observation obs, List<Code> values)
        {
            obs.SetCodedValues(ROPObservationCodes.Diagnosis, values);
        }

        /// <summary>
        /// Stored under the bare item code; GetNotCompletedDueToDeath reads that same key.
        /// </summary>
        public static void SetNotCompletedDueToDeath(this Observation obs, Code val)
        {
            obs.setCodedValue(ROPObservationCodes.NotCompletedDueToDeath, val);
        }
        public static Code GetNotCompletedDueToDeath(this Observation obs)
        {
            return obs.GetCodeValue(ROPObservationCodes.NotCompletedDueToDeath);
        }

        /// <summary>
        /// val must not be null. The day count and the activity code are each written under their
        /// bare item code, mirroring what NextActivity reads.
        /// </summary>
        public static void SetNextActivity(this Observation obs, ROPNextActivity val)
        {
            obs.setQuantityValue(ObservationCode(ROPObservationCodes.NextActivityDays), val.NextActivityDays);
            obs.setCodedValue(ObservationCode(ROPObservationCodes.NextActivityCode), val.NextActivityCode);
        }

        public static void SetComment(this Observation obs, string val)
        {
            obs.setStringValue(ObservationCode(ROPObservationCodes.Comments), val);
        }
        #endregion Set methods

        /// <summary>
        /// Recomputes the score and changes the stored EForm score only when it differs from
        /// GetROPScore: a new value is written, and a null result removes the stored score. Returns
        /// true only on a change; stored 2 with computed 2 gives false, while stored 2 with no
        /// computable score removes it and gives true.
        /// </summary>
        public static bool TrySetROPScore(this Observation ex)
        {
            bool ret = false;
            int? score = ex.CalcScore()?.Score;
            if (score != ex.GetROPScore())
            {
                if (score.HasValue)
                    ex.setValue(new EFormNumericAnswer(EFormCodes.Score, score.Value));
                else ex.RemoveValue(EFormCodes.Score);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Null unless the Score value is an EFormNumericAnswer that has a numeric value, which is
        /// then cast to int.
        /// </summary>
        public static int? GetROPScore(this Observation ex)
        {
            int? ret = null;
            ObservationValue val = ex.value(EFormCodes.Score);
            if (val is EFormNumericAnswer ans)
            {
                if( ans.hasNumValue)
                    ret = (int)ans.numValue;
            }
            return ret;
        }

        /// <summary>
        /// Highest score across both eyes, with each eye already reduced to its higher aspect, so
        /// four per-aspect scores feed one result; null when none of them yields a score.
        /// </summary>
        public static ScoreObservation CalcScore(this Observation ex)
        {
            ScoreObservation left = ex.CalcScore(SideEnum.Left);
            ScoreObservation right = ex.CalcScore(SideEnum.Right);
            return ScoreObservation.Max(left, right);
        }

        public static ScoreObservation CalcScore(this Observation ex, SideEnum side)
        {
            ScoreObservation nasal = ex.CalcScore(side, AspectEnum.Nasal);
            ScoreObservation temporal = ex.CalcScore(side, AspectEnum.Temporal);
            return ScoreObservation.Max(nasal, temporal);
        }

        /// <summary>
        /// Scores one side and aspect. Option is read per eye, so the nasal and temporal scores of
        /// one eye share the same option input.
        /// </summary>
        public static ScoreObservation CalcScore(this Observation ex, SideEnum side, AspectEnum aspect)
        {
            ScoreObservation ret = new ScoreObservation(ex, side, aspect);
            ret.Score = DigiROP.Util.ROPScoreAlgorithm.CalcScore(ret.Zone, ret.Stage, ret.Option);
            return ret;
        }

        /// <summary>
        /// Treatment items are per eye with no aspect; each getter below reads the key its Set
        /// counterpart writes.
        /// </summary>
        public static Code TreatmentType(this Observation obs, SideEnum side)
        {
            return obs.GetCodeValue(ObservationCode(side, ROPObservationCodes.TreatmentType));
        }

        public static void SetTreatmentType(this Observation obs, SideEnum side, Code val)
        {
            obs.setCodedValue(ObservationCode(side, ROPObservationCodes.TreatmentType), val);
        }

        public static Code LaserTreatmentType(this Observation obs, SideEnum side)
        {
            return obs.GetCodeValue(ObservationCode(side, ROPObservationCodes.LaserTreatmentType));
        }

        public static void SetLaserTreatmentType(this Observation obs, SideEnum side, Code val)
        {
            obs.setCodedValue(ObservationCode(side, ROPObservationCodes.LaserTreatmentType), val);
        }

        /// <summary>
        /// The integer, double and string treatment details use the matching typed accessor, and a
        /// null argument is passed to the setter unchanged.
        /// </summary>
        public static int? LaserNbrSpots(this Observation obs, SideEnum side)
        {
            return obs.GetIntValue(ObservationCode(side, ROPObservationCodes.LaserNbrSpots));
        }

        public static void SetLaserNbrSpots(this Observation obs, SideEnum side, int? val)
        {
            obs.setIntValue(ObservationCode(side, ROPObservationCodes.LaserNbrSpots), val);
        }

        public static int? LaserStrength(this Observation obs, SideEnum side)
        {
            return obs.GetIntValue(ObservationCode(side, ROPObservationCodes.LaserStrength));
        }

        public static void SetLaserStrength(this Observation obs, SideEnum side, int? val)
        {
            obs.setIntValue(ObservationCode(side, ROPObservationCodes.LaserStrength), val);
        }

        public static string AntiVEGFPreparation(this Observation obs, SideEnum side)
        {
            return obs.GetStringValue(ObservationCode(side, ROPObservationCodes.AntiVEGFPreparation));
        }

        public static void SetAntiVEGFPreparation(this Observation obs, SideEnum side, string val)
        {
            obs.setStringValue(ObservationCode(side, ROPObservationCodes.AntiVEGFPreparation), val);
        }

        public static double? AntiVEGFDose(this Observation obs, SideEnum side)
        {
            return obs.GetDoubleValue(ObservationCode(side, ROPObservationCodes.AntiVEGFDose));
        }

        public static void SetAntiVEGFDose(this Observation obs, SideEnum side, double? val)
        {
            obs.setDoubleValue(ObservationCode(side, ROPObservationCodes.AntiVEGFDose), val);
        }

        public static string OtherSurgeryDescription(this Observation obs, SideEnum side)
        {
            return obs.GetStringValue(ObservationCode(side, ROPObservationCodes.OtherSurgeryDescription));
        }

        public static void SetOtherSurgeryDescription(this Observation obs, SideEnum side, string val)
        {
            obs.setStringValue(ObservationCode(side, ROPObservationCodes.OtherSurgeryDescription), val);
        }
    }
}
