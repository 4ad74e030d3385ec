using System.Runtime.Serialization;
using System.Xml.Serialization;
using HOPE.Interfaces;
using HOPE.Util;
using static HOPE.Util.FormatUtil;

namespace HOPE.Types
{
	/// <summary>
	/// Base of every form element. The expression fields hold text that is evaluated elsewhere to
	/// decide validity, enabled state, read-only state and submittability.
	/// </summary>
	public partial class EFormItem
	{
        /// <summary>
        /// Expression constraining what are valid input
        /// </summary>
        [DataMember] public string validation;
        [DataMember] public string unit;
        [DataMember] public string style;
        [DataMember] public string align;
        [DataMember] public bool show;
        /// <summary>
        /// Expression controlling the enable mode
        /// </summary>
        [DataMember] public string enableWhen;
        /// <summary>
        /// Expression controlling the read only mode
        /// </summary>
        [DataMember] public string readOnlyWhen;
        /// <summary>
        /// Expression contraining if this can be submitted with a message
        /// </summary>
        [DataMember] public string submittableWhen;
        [DataMember] public string separatorBefore;
        [DataMember] public string separatorAfter;
        [DataMember] public string calculations;
        [DataMember] public string script;
        [DataMember] public string[] comments;
    }

    /// <summary>
    /// The various types of visual items in a form
    /// </summary>
    [DataContract] public class SingleChoice : EFormItem
    {
        [DataMember] public Code[] options;

        public string csv => options.ToCommaString();
    }
    [DataContract] public class MultipleChoice : EFormItem
    {
        [DataMember] public Code[] options;

        public string csv => options.ToCommaString();
    }
    [DataContract] public class AutoComplete : EFormItem
    {
        [DataMember] public string autoSearch;
        [DataMember] public string autoHandlerCode;
        [DataMember] public NameValuePair[] hints;
    }
	[DataContract] public class Calculation : EFormItem
    {
		[DataMember] public string decimalFormat; // ToString()

		public string formatted(decimal number)
		{
			// A null format falls back to "G". For example, 1.50m gives "1.50" in a culture that
			// uses a dot.
			return number.ToString((decimalFormat == null) ? "G" : decimalFormat);
		}
	}

    /// <summary>
    /// An Observation element
    /// </summary>
    [DataContract] public class Question : EFormItem
    {
        [DataMember] public Code[] alternatives;
    }
    [DataContract] public partial class StringQuestion : Question
    {
        [DataMember] public int maxlen;
    }

    [DataContract] public partial class NumericQuestion : Question
    {
        [DataMember] public decimal min = 0;
        [DataMember] public decimal max = 0;
    }

    [DataContract] public class DateTimeQuestion : Question
    {
        [DataMember] public string minDate;
        [DataMember] public string maxDate;
    }

    [DataContract] public class Heading : EFormItem
    {
        [DataMember] public int level;
    }

    [DataContract] public class Label : EFormItem
    {
        [DataMember] public new string text;
    }

	/// <summary>
    /// Forms may have various levels of granularity (d) : 
    /// typically [normal, register on progress, register on done]. 
    /// Form levels may act as a filter.
    /// 
    /// It should be possible to control at what levels the form is viewable.
    /// </summary>
    enum EFormLevel { Draft, InProgress, Ended, Protected, Archived }
}
