using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using HOPE.Interfaces;
using HOPE.Util;
using static HOPE.Util.FormatUtil;

namespace HOPE.Types
{
	/// <summary>
	/// Root of a form tree of pages, then sections, then items. The form is also an item, so it
	/// carries its own code, layout and expressions.
	/// </summary>
	[Serializable, DataContract] public class EForm : EFormItem
	{
		[DataMember] public EFormPage[] pages;

		public EForm() {
            // Empty arrays rather than null, so a new form can be walked and serialized before
            // anything is added.
            layout = new NameValuePair[0];
            pages = new EFormPage[0];
		}

		/// <summary>
		/// Only CodeQuestion, StringQuestion and NumericQuestion items are yielded, in page,
		/// section and item order. Other items, including DateTimeQuestion, choices, labels and
		/// calculations, are skipped.
		/// </summary>
		public IEnumerable<EFormItem> Questions {
			get
            {
				foreach (var page in NullSafe.Items(pages))
                {
                    // The null-conditional lets a null page or section count as having no children
                    // instead of throwing.
                    foreach(var section in NullSafe.Items(page?.sections))
                    {
                        foreach (var item in NullSafe.Items(section?.items))
                        {
                            if (item is CodeQuestion || item is StringQuestion || item is NumericQuestion)
                                yield return item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pre-order walk over the whole tree. For example, a form with one page holding one
        /// section of two items yields the form, the page, the section, then both items.
        /// </summary>
        public IEnumerable<EFormItem> Items
        {
            get
            {
				yield return this;
                
                foreach (var page in NullSafe.Items(pages))
                {
                    yield return page;
                    foreach (var section in NullSafe.Items(page?.sections))
                    {
                        yield return section;
                        foreach (var item in NullSafe.Items(section?.items))
                        {
                            yield return item;
                        }
                    }
                }
            }
        }
    }

    #region Value of EFormItem
    /// <summary>
    /// The KnownType list lets DataContract serialization carry these subclasses where only
    /// EFormAnswer is declared. A new answer type must be added here.
    /// </summary>
    [Serializable, DataContract, KnownType(typeof(EFormCodeAnswer)), KnownType(typeof(EFormStringAnswer)), KnownType(typeof(EFormNumericAnswer))]
	public abstract class EFormAnswer : ObservationValue
	{
        [Obsolete("Not really needed in the answer"), DataMember] public string prefix = "";

		public EFormAnswer(Code query) : base(query)
		{

		}

		public EFormAnswer(EFormAnswer src) : base(src)
		{
			prefix = src?.prefix;
		}
    }

    [Serializable, DataContract] public class EFormCodeAnswer : EFormAnswer
    {
        [DataMember] public Code[] values;

        public EFormCodeAnswer(Code query) : base(query)
		{
        }

        public EFormCodeAnswer(EFormCodeAnswer src) : base(src)
		{
			values = src?.values?.Select(Code.Clone).ToArray();
        }

        public override ObservationValue Clone() => new EFormCodeAnswer(this);

        /// <summary>
        /// Starts the answer with exactly one chosen option.
        /// </summary>
        public EFormCodeAnswer(Code query, Code option) : base(query)
		{
			ArrayExtensions.Set(ref values, option);
		}

		public override String ToString() => $"{code}={ToSeparatedString(values, ", ")}";

        /// <summary>
        /// A multi-select answer with two or more codes gives null here, as does an empty one.
        /// </summary>
        public override Code AsCode()
        {
            return SingleChoice;
        }

		public override bool IsEmpty => values.IsNullOrEmpty();

        [Obsolete("Renamed to SingleChoice")]
        public Code SingleValue => SingleChoice;

        public Code SingleChoice
        {
            get
            {
                Code result = null;
                // Only a single value counts as a choice. Zero or several values give null.
                if (values != null && values.Length == 1) result = values[0];
                return result;
            }
        }
    }

    [Serializable, DataContract] public class EFormStringAnswer : EFormAnswer
    {
        [DataMember] public string value;

		public EFormStringAnswer(Code code) : base(code)
		{

		}

		public EFormStringAnswer(EFormStringAnswer src) : base(src)
		{
			value = src?.value;
		}

        public override ObservationValue Clone() => new EFormStringAnswer(this);

        public EFormStringAnswer(Code code, string value) : base(code)
		{
            Set(code, value);
		}

        /// <summary>
        /// Replaces both the question code and the text. An empty or null value makes the answer
        /// count as empty.
        /// </summary>
        public void Set(Code code, string value)
		{
            this.value = value;
            this.code = code;
		}

        public override string ToString() => value;

		public override bool IsEmpty => string.IsNullOrEmpty(value);
    }

    /// <summary>
    /// Holds both the text and the parsed number. hasNumValue tells whether numValue is meaningful,
    /// since a failed parse leaves numValue at 0.
    /// </summary>
    [Serializable, DataContract] public class EFormNumericAnswer: EFormAnswer
    {
        [DataMember] public string stringValue;
		[DataMember] public decimal numValue = 0;
		[DataMember] public bool hasNumValue = false;
		[DataMember] public Code unit;

        public EFormNumericAnswer(Code code) : base(code)
		{
        }

        public EFormNumericAnswer(EFormNumericAnswer src) : base(src)
		{
			stringValue = src?.stringValue;
			numValue = src?.numValue ?? 0;
			hasNumValue = src?.hasNumValue ?? false;
			unit = src?.unit?.Clone();
        }

        public override ObservationValue Clone() => new EFormNumericAnswer(this);

        public EFormNumericAnswer(Code code, decimal val, Code unit = null, string format = "G") : base(code)
		{
            Set(val, unit, format);
		}

        public override String ToString() => stringValue + ToUnitString(unit);

        public override double? AsDouble()
        {
            // No number when parsing failed or nothing was set, so 0 is never mistaken for an
            // entered value.
            if (!hasNumValue) return null;
            return (double)numValue;
        }

		public void Set(decimal val, Code unit, string format)
        {
            numValue = val;
            // Uses the current culture. For example, 12.50m with "G" becomes "12.50" or "12,50",
            // depending on the culture.
            stringValue = val.ToString(format);
            hasNumValue = true;
            this.unit = unit;
        }

		public override void SyncReadOnly()
		{
			var culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			// Any comma is read as a decimal point before parsing with en-US rules. For example,
			// "3,5" and "3.5" both give 3.5. No text gives no number.
			var str = stringValue?.Replace(",", ".");
			// On a failed parse, TryParse sets numValue to 0 and hasNumValue to false.
			hasNumValue = decimal.TryParse(str, System.Globalization.NumberStyles.Number,  culture, out numValue);
		}

		/// <summary>
		/// Empty only if there is neither text nor a parsed number.
		/// </summary>
		public override bool IsEmpty => string.IsNullOrEmpty(stringValue) && !hasNumValue;
	}
	#endregion

	[Serializable, DataContract] public class EFormInstance
	{
		[DataMember] public EForm definition = null;
		[DataMember] public Observation values = null;
        [DataMember] public EFormState state = null;

        public EFormInstance(EForm definition = null, Observation values = null, EFormState state = null)
		{
            this.definition = definition;
            this.values = values;
            this.state = state;
        }
    }

    [Serializable, DataContract] public class EFormState
    {
        [DataMember] public EFormItemState[] items;

        #region List management
        /// <summary>
        /// Always appends and never checks for an existing entry for the code. Use LookupOrAdd to
        /// keep one state per code.
        /// </summary>
        public EFormItemState AddNewItem(Code code)
        {
            var result = new EFormItemState { code = code };
            ArrayExtensions.Add(ref items, result);
            return result;
        }

		public EFormItemState LookupOrAdd(Code code)
        {
            EFormItemState result;
            if (!TryGetValue(code, out result)) result = AddNewItem(code);
            return result;
        }

        public bool TryGetValue(Code code, out EFormItemState value)
        {
            // Returns the first entry whose code compares equal with ==.
            value = ArrayExtensions.Find(items, (n) => n.code == code);
            return value != null;
        }
        #endregion
    }

    [Serializable, DataContract] public class EFormItemState
    {
        [DataMember] public Code code = null;
        [DataMember] public CodeableConcept validationStatus = null;
        [DataMember] public bool enabled = true;
        /// <summary>
        /// Items start read-only and must be explicitly opened for editing.
        /// </summary>
        [DataMember] public bool readOnly = true;
        [DataMember] public bool submittable = true;
        [DataMember] public bool triggersCalculation = false;
    }

    /// <summary>
    /// Task and other environment.
    /// It will probably be a bigger class, brainstorming for now.
    /// It should really be the context and current point in a workflow live execution.
    /// </summary>
    [Serializable, DataContract] public class Context
	{
        [DataMember] public string account;
        [DataMember] public PatientRef subject;
        [DataMember] public string sessionId;
        [DataMember] public string sessionKey;
        [DataMember] public Code language;
        [DataMember] public TimeSpan timezone;
        [DataMember] public string transactionId;

        public Context()
		{
            language = new Code("en");
            timezone = TimeSpan.FromHours(100);
        }

		public override string ToString()
		{
            // Shows only the first four characters of the session id and key, so the full values
            // are not written out.
            return $"Ctx=[accnt={account} subj={subject?.title} sid={sessionId?.Substring(0, 4)}... skey={sessionKey?.Substring(0, 4)}... lang={language?.code}, tz={timezone}, tid={transactionId}]";
		}
	}

    [Serializable, DataContract] public class ActivityObservation
    {
        [DataMember] public Activity activity;
        [DataMember] public Observation[] observations;

		public ActivityObservation()
		{

		}

		public ActivityObservation(Activity activity, Observation obs)
            :this()
		{
			this.activity = activity;
            if (obs != null) Add(obs);
        }

        /// <summary>
        /// The most recently added observation, since Add appends at the end. It is null when there
        /// are none.
        /// </summary>
        public Observation lastObservation
        {
            get
            {
                Observation result = null;
                if (observations != null && observations.Length > 0)
                {
                    result = observations[observations.Length - 1];
                }
                return result;
            }
        }

        public void Add(Observation obs)
        {
            ArrayExtensions.Add(ref observations, obs);
        }

        // Effective date for calculations
        public DateTime? Effective
        {
            get
            {
                DateTime? result = null;
                // The last final observation in the array wins, because each match overwrites the
                // earlier one. Falls back to the activity start, or null.
                foreach (var obs in NullSafe.ExistingItems(observations))
                {
                    if (obs.status == Observation.Status.final)
                        result = obs.effective;
                }

                if (!result.HasValue)
                    result = activity?.start?.value;

                return result;
            }
        }
    }

    /// <summary>
    /// This object is used for queries on observations. The API currently allows all fields to be optional.
    /// Derived objects were considered unnecessary.
    /// </summary>
    [Serializable, DataContract, KnownType(typeof(ConversationFilter)), KnownType(typeof(BasicObservationFilter))]
    public class ObservationFilter
    {
		/// <summary>
		/// The base filter matches everything. Subclasses AND their own criteria onto this result.
		/// </summary>
		public virtual bool Match(Observation obj)
		{
            return true;
		}
	}

    [Serializable, DataContract] public class BasicObservationFilter : ObservationFilter
    {
        public static readonly Observation.Status[] final_only = new[] { Observation.Status.final };

        /// <summary>
        /// If specified, only use observations of this type (if present)
        /// </summary>
        [DataMember] public Code code = null;
        /// <summary>
        /// If specified, only use observations that have matching refs (if present)
        /// </summary>
        [DataMember] public ObservationRef[] items;
        /// <summary>
        /// If specified, only use observations that were recorded within this time/date range.
        /// This is the time for the activity, not when it was registered as done.
        /// </summary>
        [DataMember] public Period period;
        /// <summary>
        /// If specified, only use observations that were recorded in the specified status
        /// </summary>
        [DataMember] public Observation.Status[] status;

        /// <summary>
        /// Each unset criterion (null) is ignored, and every set criterion must hold.
        /// </summary>
        public override bool Match(Observation obj)
        {
            var result = base.Match(obj);
            result &= code == null || code == obj.code;
            // Membership is tested against a reference built from the observation, not the
            // observation itself.
            result &= items == null || ArrayExtensions.Contains(items, obj.ToRef<ObservationRef>());
            if (period != null)
            {
                // Under the usual compare sign convention, the start bound is inclusive and the
                // end bound exclusive.
                result &= DateUtil.Compare(period.start, obj.effective) <= 0;
                result &= DateUtil.Compare(period.end, obj.effective) > 0;
            }
            result &= status == null || ArrayExtensions.Contains(status, obj.status);
            return result;
        }
    }

    /// <summary>
    /// Used as result from operations without a return value
    /// </summary>
    [Serializable, DataContract, KnownType(typeof(Interfaces.ValidateIdentifierResult))]
    public class OperationResult
    {
        /// <summary>
        /// Used in place of enumeration for future extension
        /// </summary>
        [DataContract]
        public enum Major
        {
            /// <summary>
            /// DataContract exchanges these members by name, so renaming one breaks existing peers.
            /// </summary>
            [EnumMember] OK = 0,
            [EnumMember] Warning = 1,
            [EnumMember] Error = 2,
        };

        [DataMember] public Major major;
        [DataMember] public Code minor;
        [DataMember] public string description;

        #region Quickies
        /// <summary>
        /// A new instance on every access, so a caller can change it without affecting others.
        /// </summary>
        public static OperationResult OK => new OperationResult { major = Major.OK, minor = null, description = "" };
        public static OperationResult Error(Code minor = null, string descriptiopn = "") => new OperationResult { major = Major.Error, minor = minor, description = descriptiopn };
        #endregion

        #region Methods
        public OperationResult()
        {
            major = Major.OK;
            minor = null;
            description = "";
        }

        /// <summary>
        /// Show if this is OK. Requires that this is not NULL (would cause a read access exception)
        /// </summary>
        public bool IsOK => major == Major.OK;
        public bool IsError => major == Major.Error;

        /// <summary>
        /// Assign operation result values
        /// </summary>
        /// <param name="src"></param>
        public virtual void Set(OperationResult src)
        {
            // src must not be null. Only the base fields are copied.
            major = src.major;
            minor = src.minor;
            description = src.description;
        }
        #endregion
    }

    public static class OperationResultExtensions
	{
        /// <summary>
        /// Unlike the properties, these accept a null result and report it as neither OK nor error.
        /// </summary>
        public static bool IsOK(this OperationResult result) => result?.major == OperationResult.Major.OK;
        public static bool IsError(this OperationResult result) => result?.major == OperationResult.Major.Error;
    }

    [Serializable, DataContract] public class PatientFilter
    {
        [DataMember] public string name_or_id;
        [DataMember] public PatientRegisterStatus status;

        /// <summary>
        /// A new instance on every call.
        /// </summary>
        public static PatientFilter All => new PatientFilter { name_or_id = null, status = PatientRegisterStatus.undefined };

        /// <summary>
        /// Copies only the base fields. When the target is an ExPatientFilter, its columns stay as
        /// they were.
        /// </summary>
        public void Set(PatientFilter src)
        {
            name_or_id = src.name_or_id;
            status = src.status;
        }
    }

    [Serializable, DataContract] public class ExPatientFilter : PatientFilter
    {
        [DataMember] public ColumnDescriptor[] columns;
    }

    [Serializable, DataContract] public class Size
    {
        public override string ToString() => $"[Height={Height}, Width={Width}]";

        /// <summary>
        /// Empty only when both sides are zero. A 0x5 size is not empty.
        /// </summary>
        public static bool IsNullOrEmpty(Size sz) => sz == null || (sz.Height == 0 && sz.Width == 0);

		[DataMember] public int Height = 0;
        [DataMember] public int Width = 0;
    }

    [Serializable, DataContract] public class ColumnDescriptor
    {
        [DataMember] public string id = "";
        [DataMember] public DataType type = DataType.String;
        [DataMember] public string text = "";

        [DataMember] public int width = -1;
        [DataMember] public Adjustment adjustment = Adjustment.Left;
        [DataMember] public bool sortable;
        [DataMember] public int index;
        [DataMember] public string style;

		public override string ToString() => id;
    }

    [Serializable, DataContract] public class DataValueDescriptor
    {
        [DataMember] public string value = "";
        [DataMember] public string style = "";

        public override string ToString() => value;

        public static ValueStyle Parse(string s)
		{
            return ValueStyle.Neutral;
		}
    }

    /// <summary>
    /// A message meant for users. 
    /// Receipients are explicit and can be either Staff or Registered users.
    /// Messages are intended for users, either by interconnecting 
    /// applications or to a Client UI viewer.
    /// When sending external messages, explict addresses and a regsistered sender 
    /// is required to allow formatting and independent layout. Each user may have different outlook.
    /// </summary>
    [Serializable, DataContract] public class Message
    {
        /// <summary>
        /// Recipients of the message
        /// </summary>
        [DataMember] public ActorRef[] to;
        /// <summary>
        /// Carbon copies of a message
        /// </summary>
        [DataMember] public ActorRef[] cc;
        /// <summary>
        /// Blind Carbon copies of a message
        /// </summary>
        [DataMember] public ActorRef[] bcc;
        /// <summary>
        /// Actualsender - must be a system user in UserAccounts
        /// </summary>
        [DataMember] public ActorRef from;
        /// <summary>
        /// Title of the message
        /// </summary>
        [DataMember] public string title;
        /// <summary>
        /// Sub title of the message - possibly intended for short messages
        /// (like push message in Android).
        /// </summary>
        [DataMember] public string subtitle;
        /// <summary>
        /// Body of the message - commonly a longer text in HTML fromat
        /// </summary>
        [DataMember] public string body;
        /// <summary>
        /// Any additional data the sender may find usable as part of the 
        /// message (for a viewer)
        /// In Android these can be send as part of push messages too.
        /// </summary>
        [DataMember] public NameValuePair[] additionalData;

		#region Methods
		public override string ToString()
		{
            return string.Format("to:{0} cc:{1} bcc:{2} from:{3} title:{4} subtitle:{5} body:{6}"
                        , Ref.ToString(to), Ref.ToString(cc), Ref.ToString(bcc), from?.ToString(), title, subtitle, body);
		}
		#endregion
	}

    [Serializable, Obsolete("Use Attachement"), DataContract] public class FileCont
	{
        [DataMember] public byte[] data;
        [DataMember] public string mime;
        [DataMember] public string fileName;

        public FileCont()
        {
            // Empty, non-null defaults, so readers need no null checks on a fresh instance.
            data = new byte[0];
            mime = "";
            fileName = "";
        }
	}
}
