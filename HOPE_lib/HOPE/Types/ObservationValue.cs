/*
 * Defines the polymorphic values an Observation holds: an abstract base carrying the identifying
 * code, plus one subclass per payload kind. The KnownType list names the subclasses
 * DataContractSerializer accepts where a member is declared as ObservationValue, so a new subclass
 * must be added there. Deep copies go through the abstract Clone, which each subclass implements
 * with its own copy constructor, chaining to the base copy constructor that clones the code.
 * Readers convert through AsDouble, AsCode and AsString, which fall back to null or ToString
 * unless overridden.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

using HOPE.Util;

namespace HOPE.Types
{
    /// <summary>
    /// Base class for the different types of values observer. ObservationQuantity is the main type.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(EFormCodeAnswer))]
    [KnownType(typeof(EFormStringAnswer))]
    [KnownType(typeof(EFormNumericAnswer))]
    [KnownType(typeof(ObservationQuantity))]
    [KnownType(typeof(ObservationCode))]
    [KnownType(typeof(ObservationString))]
    [KnownType(typeof(ObservationDateTime))]
    [KnownType(typeof(ObservationQuantityRange))]
    [KnownType(typeof(ObservationQuantitySet))]
    [KnownType(typeof(ObservationTimeSpan))]
    [KnownType(typeof(ObservationAnnotation))]
    [KnownType(typeof(ObservationValueSet))]
    [KnownType(typeof(EFormAnswer))]
    public abstract class ObservationValue
    {
        /// <summary>
        /// Identifies which value this is within an Observation; all of Observation's lookups match
        /// entries on this field.
        /// </summary>
        [DataMember]
        public Code code; // this is a LOINC code value

        /// <summary>
        /// Each subclass returns a copy built by its own copy constructor.
        /// </summary>
        abstract public ObservationValue Clone();

        public ObservationValue(Code code)
        {
            this.code = code;
        }

        /// <summary>
        /// Every subclass copy constructor chains here. It clones the code so the copy does not
        /// share it, and a null source gives a null code.
        /// </summary>
        public ObservationValue(ObservationValue src) 
        {
            this.code = src != null ? src.code?.Clone() : null;
        }

        /// <summary>
        /// Can be overridden in children to propagate value from RO fields
        /// </summary>
        virtual public void SyncReadOnly()
        {
        }

        [Obsolete("Use AsDouble (after 2022-09)")]
        virtual public double? ToDouble()
        {
            return AsDouble();
        }

        /// <summary>
        /// Returns null unless a subclass with a numeric payload overrides it;
        /// Observation.GetDoubleValue passes that null on.
        /// </summary>
        virtual public double? AsDouble()
        {
            return null;
        }

        /// <summary>
        /// Returns null unless overridden, as ObservationCode does.
        /// </summary>
        virtual public Code AsCode()
        {
            return null;
        }

        /// <summary>
        /// Defaults to ToString, so the text depends on each subclass's override.
        /// </summary>
        virtual public string AsString()
        {
            return this.ToString();
        }

        /// <summary>
        /// False by default, so subclasses that do not override it, such as ObservationQuantity,
        /// ObservationDateTime and ObservationTimeSpan, never count as empty.
        /// </summary>
        virtual public bool IsEmpty
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// True for a null reference or for an instance whose IsEmpty is true.
        /// </summary>
        static public bool IsNullOrEmpty(ObservationValue value)
        {
            return value == null || value.IsEmpty;
        }

        /// <summary>
        /// Copies an array element by element; a null array yields null. Clone is called on each
        /// element, so every slot is expected to hold a value.
        /// </summary>
        static public ObservationValue[] Clone(ObservationValue[] src)
        {
            ObservationValue[] ret = null;
            if (src != null)
            {
                ret = new ObservationValue[src.Length];
                for(int i=0; i<src.Length; i++)                
                    ret[i] = src[i].Clone();                
            }
            return ret;
        }
    }

    /// <summary>
    /// Quantity value (extension of basic value with Unit)
    /// </summary>
    [Serializable]
    [DataContract]
    public class ObservationQuantity : ObservationValue 
    {
        /// <summary>
        /// The quantity (Value & Unit)
        /// </summary>
        [DataMember]
        public Quantity value;
        
        /// <summary>
        /// Builds a fresh Quantity from the decimal and the optional unit.
        /// </summary>
        public ObservationQuantity(Code code, Decimal val, Code unit= null) : base(code)
        {
            this.value = new Quantity(val, unit);
        }

        public ObservationQuantity(Code code = null, Quantity val= null) : base(code)
        {
            this.value = val;
        }

        /// <summary>
        /// Clones the Quantity so the copy can be changed independently of the source.
        /// </summary>
        public ObservationQuantity(ObservationQuantity src): base(src)
        {
            this.value = src != null ? src.value?.Clone() : null;
        }

        override public string ToString()
        {
            return value?.ToString();
        }

        /// <summary>
        /// Converts the stored quantity's number to double, or returns null when no quantity is
        /// set.
        /// </summary>
        public override double? AsDouble()
        {
            return (double?)value?.value;
        }

        public override ObservationValue Clone()
        {
            return new ObservationQuantity(this);
        }
    }

    [Serializable]
    [DataContract]
    public class ObservationCode : ObservationValue 
    {
        [DataMember]
        public Code value;
        
        public ObservationCode(Code loinc_code = null, Code val= null) : base(loinc_code)        { 
            this.value = val;
        }

        public ObservationCode(ObservationCode src) :base(src)
        {

            this.value = src != null ? src.value?.Clone() : null;
        }

        /// <summary>
        /// Formats as code=value using both codes' ToString; a null value leaves the part after =
        /// empty.
        /// </summary>
        override public string ToString()
        {
            return string.Format("{0}={1}", this.code, this.value);
        }

        /// <summary>
        /// Returns the stored Code instance itself, not a copy.
        /// </summary>
        public override Code AsCode()
        {
            return this.value;
        }

        /// <summary>
        /// Delegates to Code.IsEmpty on the stored value.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return Code.IsEmpty(this.value);
            }
        }

        public override ObservationValue Clone()
        {
            return new ObservationCode(this);
        }
    }

    [Serializable]
    [DataContract]
    public class ObservationString : ObservationValue 
    {
        [DataMember]
        public string value;

        public ObservationString(Code loinc_code = null, string val = null) : base(loinc_code)
        {
            this.value = val;
        }

        /// <summary>
        /// Strings are immutable, so sharing the reference is enough for the copy.
        /// </summary>
        public ObservationString(ObservationString src) : base(src)
        {
            this.value = src != null ? src.value : null;
        }

        /// <summary>
        /// Returns the raw value, which AsString passes on, so a null value reads as null.
        /// </summary>
        override public string ToString()
        {
            return this.value;
        }

        /// <summary>
        /// Empty for both null and the empty string.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(value);
            }
        }

        public override ObservationValue Clone()
        {
            return new ObservationString(this);
        }
    }

    [Serializable]
    [DataContract]
    public class ObservationDateTime : ObservationValue 
    {
        [DataMember]
        public DateTime value;

        /// <summary>
        /// Without a value the field keeps default(DateTime), that is DateTime.MinValue, and the
        /// entry still does not count as empty.
        /// </summary>
        public ObservationDateTime(Code loinc_code, DateTime? val = null) : base(loinc_code)
        {
            if (val.HasValue) 
                this.value = val.Value;
        }

        public ObservationDateTime(ObservationDateTime src) : base(src)
        {
            if (src != null) 
                this.value = src.value;
        }

        /// <summary>
        /// Formats through DateUtil with the flag false, whereas Observation.GetByName passes true
        /// for the effective time.
        /// </summary>
        override public string ToString()
        {
            return DateUtil.ToString(this.value, false);
        }

        public override ObservationValue Clone()
        {
            return new ObservationDateTime(this);
        }
    }

    /// <summary>
    /// Range between low and high values
    /// </summary>
    [Serializable]
    [DataContract]
    public class ObservationQuantityRange : ObservationValue
    {
        [DataMember]
        public QuantityRange value;

        /// <summary>
        /// Starts with no range, which IsEmpty reports as empty until value is assigned.
        /// </summary>
        public ObservationQuantityRange(Code code) : base(code)
        {
        }

        /// <summary>
        /// Clones the range so the copy is independent of the source.
        /// </summary>
        public ObservationQuantityRange(ObservationQuantityRange src):base(src)
        {
            if (src != null) 
                this.value = src.value?.Clone();
        }

        override public string ToString()
        {
            return value?.ToString();
        }

        public override bool IsEmpty
        {
            get
            {
                return this.value == null;
            }
        }

        public override ObservationValue Clone()
        {
            return new ObservationQuantityRange(this);
        }
    }

    /// <summary>
    /// A set of decimal values
    /// </summary>
    [Serializable]
    [DataContract]
    public class ObservationQuantitySet : ObservationValue
    {
        [DataMember]
        public QuantitySet value;

        public ObservationQuantitySet(Code code) : base(code)
        {
        }

        public ObservationQuantitySet(ObservationQuantitySet src) : base(src)
        {
            if (src != null) 
                this.value = src.value?.Clone();
        }

        /// <summary>
        /// True when value is null; otherwise the result of IsNullOrEmpty on the set's values.
        /// </summary>
        public override bool IsEmpty
        {
            get 
            {
                return this.value?.values.IsNullOrEmpty() ?? true;
            }
        }

        override public string ToString()
        {
            return value?.ToString();
        }

        public override ObservationValue Clone()
        {
            return new ObservationQuantitySet(this);
        }
    }

    [Serializable]
    [DataContract]
    public class ObservationTimeSpan : ObservationValue
    {
        /// <summary>
        /// TimeSpan is a value type, so the copy constructor's plain assignment already duplicates
        /// it.
        /// </summary>
        [DataMember]
        public TimeSpan value;

        public ObservationTimeSpan(Code code) : base(code)
        {
        }

        public ObservationTimeSpan(ObservationTimeSpan src) : base(src)
        {
            if (src != null) 
                this.value = src.value;
        }

        /// <summary>
        /// Uses the standard TimeSpan format, for example 01:30:00 for ninety minutes.
        /// </summary>
        override public string ToString()
        {
            return value.ToString();
        }

        public override ObservationValue Clone()
        {
            return new ObservationTimeSpan(this);
        }
    }

    [Serializable]
    [DataContract]
    public class ObservationAnnotation : ObservationValue
    {
        [DataMember]
        public Annotation value;

        public ObservationAnnotation(Code code): base(code)
        {
        }

        public ObservationAnnotation(Code code, Annotation annotation) : base(code)
        {
            this.value = annotation;
        }

        /// <summary>
        /// Unlike the other copy constructors, this one does not clone the Annotation: the copy
        /// refers to the same Annotation object, so changes to it show through both.
        /// </summary>
        public ObservationAnnotation(ObservationAnnotation src) : base(src)
        {
            if (src != null) 
                this.value = src != null ? src.value : null;
        }

        override public string ToString()
        {
            return value?.ToString();
        }

        /// <summary>
        /// Empty only when no annotation is set.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return this.value == null;
            }
        }

        public override ObservationValue Clone()
        {
            return new ObservationAnnotation(this);
        }
    }

    /// <summary>
    /// Different values in different fields of a single observation. Occurs attributed with flow sheet templates.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ObservationValueSet : ObservationValue
    {
        /// <summary>
        /// Nested entries, each carrying its own code; the array starts null.
        /// </summary>
        [DataMember]
        public ObservationValue[] values;

        public ObservationValueSet(Code code) : base(code)
        {
        }

        /// <summary>
        /// Deep-copies by cloning each source entry and appending it to values, which starts null
        /// and grows by one element per entry.
        /// </summary>
        public ObservationValueSet(ObservationValueSet src) : base(src)
        {
            foreach (var s in src.values.Items())
            {
                var v = s.Clone();
                ArrayExtensions.Add(ref values, v);
            }            
        }

        public override bool IsEmpty
        {
            get
            {
                // Reports IsNullOrEmpty of the nested array.
                return this.values.IsNullOrEmpty();
            }
        }

        public override ObservationValue Clone()
        {
            return new ObservationValueSet(this);
        }
    }
}
