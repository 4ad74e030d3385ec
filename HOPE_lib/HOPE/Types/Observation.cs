/*
 * Holds one recorded measurement for a patient: status, codes, effective time, performer and an
 * array of typed ObservationValue entries, with keyed access to those entries. Each typed setter
 * wraps its input in an ObservationValue subclass and passes it to setValue, which replaces the
 * first entry with the same code or appends a new one. A null input instead removes the first
 * matching entry through RemoveValue. Getters go through value(Code), which returns the first
 * entry whose code matches, and then ask that entry for AsString, AsCode or AsDouble. The static
 * helpers order observations by effective time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using HOPE.Util;

namespace HOPE.Types
{
    /// <summary>
    /// Represents a health-relevant, recorded measurement of a phenomenom.
    /// Based on the corresponding FHIR resource (http://hl7.org/fhir/observation.html)
    /// </summary>
    [Serializable]
    [DataContract]
    public class Observation : ReferencedObject
    {
        /// <summary>
        /// Some examples are Care Plan, Service Request, ...
        /// </summary>
        [DataMember]
        public Ref[] basedOn;
        /// <summary>
        /// Possible status codes
        /// </summary>
        [DataContract]
        public enum Status
        {
            [EnumMember]
            registered,
            [EnumMember]
            preliminary,
            [EnumMember]
            final,
            [EnumMember]
            amended,
            [EnumMember]
            corrected,
            [EnumMember]
            cancelled,
            [EnumMember]
            entered_in_error,
            [EnumMember]
            unknown,
            [EnumMember]
            planned,
        }
        [DataMember]
        public Status status;
        /// <summary>
        /// E.g. GPS, Nurse
        /// </summary>
        [DataMember]
        public Code category;
        /// <summary>
        /// Type of observation
        /// </summary>
        [DataMember]
        public Code code;
        [DataMember]
        public PatientRef subject;
        /// <summary>
        /// When the value was determined
        /// </summary>
        [DataMember]
        public DateTime effective;
        /// <summary>
        /// The person that measured
        /// </summary>
        [DataMember]
        public ActorRef performer;
        /// <summary>
        /// Value (with unit), which can also be pointer to related FHIR resource
        /// </summary>
        [DataMember]
        public ObservationValue[] values;
        /// <summary>
        /// Indicates where on the subject the observation was made.
        /// </summary>
        [DataMember]
        public Code bodySite;
        /// <summary>
        /// The device used.
        /// </summary>
        [DataMember]
        public DeviceRef device;
        /// <summary>
        /// A descriptive or explanatory text for the whole observation.
        /// </summary>
        [DataMember]
        public string display;

        /// <summary>
        /// A new observation starts as registered, with its effective time set to the current UTC
        /// time from DateUtil; callers overwrite these afterwards as needed.
        /// </summary>
        public Observation()
        {
            status = Status.registered;
            effective = DateUtil.UtcNow;
        }

        /// <summary>
        /// Falls back to the base title when no code is set.
        /// </summary>
        public override string Title()
        {
            return code != null ? code.ToString() : base.Title();
        }

        /// <summary>
        /// A null observation counts as DateUtil.MinValue, so it sorts before any real one. The
        /// result's sign follows DateUtil.Compare, and the signature fits a
        /// Comparison&lt;Observation&gt; delegate for sorting by effective time.
        /// </summary>
        public static int CompareByEffective(Observation x, Observation y)
        {
            var x_dt = x == null ? DateUtil.MinValue : x.effective;
            var y_dt = y == null ? DateUtil.MinValue : y.effective;

            return DateUtil.Compare(x_dt, y_dt);
        }

        /// <summary>
        /// Returns null for a null or empty array, otherwise the entry with the latest effective
        /// time. Only a strictly later time replaces the current pick, so among equal times the
        /// lowest index wins: for times 10:00, 12:00, 12:00 the entry at index 1 is returned.
        /// </summary>
        public static Observation LastEffective(Observation[] arr)
        {
            Observation last = null;
            if (arr != null)
            {
                if (arr.Length != 0)
                {
                    last = arr[0];
                    // Starting at index 0 compares the first entry with itself, which gives zero
                    // and leaves it as the pick.
                    for (int i = 0; i < arr.Length; i++)
                    {
                        if (CompareByEffective(arr[i], last) > 0)
                            last = arr[i];
                    }
                }
            }
            return last;
        }

        /// <summary>
        /// Asks each entry in values to refresh itself from its read-only fields; does nothing when
        /// values is null.
        /// </summary>
        virtual public void SyncReadOnly()
        {
            if (values != null)
            {
                foreach(var v in values.ExistingItems())
                {
                    v.SyncReadOnly();
                }
            }
        }


        /// <summary>
        /// Returns the first entry whose code matches under the == comparison used for Code, or
        /// null. Later entries with the same code are reached only through FindIndexes or
        /// GetCodeValues.
        /// </summary>
        public ObservationValue value(Code code)
        {
            return ArrayExtensions.Find(values, n => n.code == code);
        }

        /// <summary>
        /// Index-based access that returns null instead of throwing for a null array or for an
        /// index that is negative or past the end.
        /// </summary>
        public ObservationValue value(int idx)
        {
            if (values != null && idx >= 0 && idx < values.Length)
                return values[idx];
            return null;
        }

        /// <summary>
        /// Lazily yields the entries of values through ExistingItems; yields nothing when the array
        /// is null.
        /// </summary>
        public IEnumerable<ObservationValue> Values
        {
            get
            {
                if (this.values != null)
                {
                    foreach (var v in this.values.ExistingItems())
                        yield return v;
                }
            }
        }

        /// <summary>
        /// Position of the first entry with the given code, or -1 when there is none or values is
        /// null; setValue and RemoveValue rely on this -1.
        /// </summary>
        public int FindIndex(Code code)
        {
            if (values != null)
                return Array.FindIndex(values, n => n.code == code);
            return -1;
        }

        /// <summary>
        /// Collects every position with the given code in ascending order; returns an empty list,
        /// not null, when values is null.
        /// </summary>
        public List<int> FindIndexes(Code code)
        {
            var ret = new List<int>();
            for (int i=0; values != null && i<values.Length; i++)
                if (values[i].code == code)
                    ret.Add(i);
            return ret;
        }

        /// <summary>
        /// A value whose code is already present replaces that entry in place and keeps its
        /// position; otherwise it is appended, growing the array through ArrayExtensions.Add. A
        /// null argument is ignored.
        /// </summary>
        public void setValue(ObservationValue val)
        {
            if (val != null)
            {                
                int idx = FindIndex(val.code);
                if (idx >= 0)
                    values[idx] = val;
                else ArrayExtensions.Add(ref values, val);
            }
        }

        /// <summary>
        /// Removes only the first entry with the given code, so further duplicates added by
        /// SetCodedValues stay.
        /// </summary>
        public void RemoveValue(Code loinc_code)
        {
            int idx = FindIndex(loinc_code);
            if (idx >= 0)
                ArrayExtensions.RemoveItem(ref values, idx);
        }

        /// <summary>
        /// Rebuilds values as a new array from the entries whose code differs, so every duplicate
        /// of the code is dropped at once.
        /// </summary>
        public void RemoveValues(Code loinc_code)
        {
            var lst = new List<ObservationValue>();
            foreach (var v in values.ExistingItems())
            {
                if (v.code != loinc_code)
                    lst.Add(v);
            }
            this.values = lst.ToArray();
        }

        /// <summary>
        /// A null string removes the first entry with this code rather than storing an empty value.
        /// </summary>
        public void setStringValue(Code loinc_code, string val)
        {
            if (val != null)
                setValue(new ObservationString(loinc_code, val));
            else
                this.RemoveValue(loinc_code);
        }

        public string GetStringValue(Code loinc_code)
        {
            var val = value(loinc_code);
            return val?.AsString();
        }

        /// <summary>
        /// Same pattern for codes: a null code removes the first matching entry.
        /// </summary>
        public void setCodedValue(Code loinc_code, Code val)
        {
            if (val != null)
                setValue(new ObservationCode(loinc_code, val));
            else
                this.RemoveValue(loinc_code);
        }

        /// <summary>
        /// Multi-valued variant: it drops every entry with this code, then appends one
        /// ObservationCode per item, so codes A and B leave two entries sharing loinc_code. It
        /// appends directly because setValue would overwrite A with B.
        /// </summary>
        public void SetCodedValues(Code loinc_code, IEnumerable<Code> vals)
        {
            this.RemoveValues(loinc_code);
            foreach (var item in vals.ExistingItems())
                ArrayExtensions.Add(ref values, new ObservationCode(loinc_code, item));
        }

        /// <summary>
        /// Returns AsCode of the first match, which is null when that entry is not a code value.
        /// </summary>
        public Code GetCodeValue(Code loinc_code)
        {
            var val = value(loinc_code);
            return val?.AsCode();
        }

        /// <summary>
        /// Returns the codes of every matching entry in array order; a matching entry that is not a
        /// code value contributes a null element.
        /// </summary>
        public List<Code> GetCodeValues(Code loinc_code)
        {
            var ret = new List<Code>();
            foreach (var v in values.ExistingItems())
            {
                var c = v.AsCode();
                if (v.code == loinc_code)
                    ret.Add(c);
            }
            return ret;
        }

        /// <summary>
        /// A null quantity removes the first entry with this code.
        /// </summary>
        public void setQuantityValue(Code code, Quantity val)
        {
            if (val != null)
                setValue(new ObservationQuantity(code, val));
            else
                this.RemoveValue(code);
        }


        /// <summary>
        /// Wraps the decimal and optional unit in a new Quantity; this overload always stores a
        /// value.
        /// </summary>
        public void setQuantityValue(Code code, decimal val, Code unit = null)
        {
            setValue(new ObservationQuantity(code, val, unit));
        }

        /// <summary>
        /// The nullable overloads form a chain: setIntValue converts to double?, setDoubleValue to
        /// decimal?, and this overload either stores through the decimal overload or removes the
        /// first matching entry on null. For example, setIntValue(c, 5) ends as an
        /// ObservationQuantity holding 5m.
        /// </summary>
        public void setQuantityValue(Code code, decimal? val, Code unit = null)
        {
            if (val.HasValue)
                setQuantityValue(code, val.Value, unit);
            else
                this.RemoveValue(code);
        }

        public void setDoubleValue(Code code, double? val, Code unit = null)
        {            
            // The cast from double to decimal throws OverflowException for NaN, infinities or
            // values outside the decimal range.
            setQuantityValue(code, val != null ? (decimal?)val.Value : null, unit);
        }

        public void setIntValue(Code code, int? val, Code unit = null)
        {
            setDoubleValue(code, val != null ? (double?)val.Value : null, unit);
        }

        public bool HasValue(Code code)
        {
            return value(code) != null;
        }

        /// <summary>
        /// Gives null both when no entry has the code and when the first match is not an
        /// ObservationQuantity.
        /// </summary>
        public Quantity GetQuantityValue(Code code)
        {
            var val = value(code) as ObservationQuantity;
            return val != null ? val.value : null;
        }

        public double? GetDoubleValue(Code code)
        {
            var val = value(code);
            return val?.AsDouble();
        }

        public int? GetIntValue(Code code)
        {
            double? dblVal = GetDoubleValue(code);
            // The cast truncates toward zero, so 3.9 gives 3 and -2.7 gives -2.
            return dblVal != null ? (int?)dblVal.Value : null;
        }

        /// <summary>
        /// Resolves six field names to strings: it takes the code string of category and code, the
        /// title of performer, and the effective time formatted by DateUtil with the flag true. Any
        /// other name goes to the base class with the same fallback value.
        /// </summary>
        public override string GetByName(string name, Code language, string not_found_value = null)
        {
            if (name == "status")
                return status.ToString();
            if (name == "category")
                return category?.code;
            if (name == "code")
                return code?.code;
            if (name == "effective")
                return DateUtil.ToString(this.effective, true);
            if (name == "performer")
                return performer?.title;
            if (name == "display")
                return display;
            return base.GetByName(name, language, not_found_value);
        }
    }
}
