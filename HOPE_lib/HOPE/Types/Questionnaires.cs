using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    /// <summary>
    /// Base class for E-Form-related structures, can be EForm, EFormPage, EFormSection,
    /// EFormText, EFormImage or EFormQuestion.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(EForm))]
    [KnownType(typeof(EFormPage))]
    [KnownType(typeof(EFormSection))]
    [KnownType(typeof(CodeQuestion))]
    [KnownType(typeof(StringQuestion))]
    [KnownType(typeof(NumericQuestion))]
    [KnownType(typeof(EFormText))]
    [KnownType(typeof(EFormImage))]
    public abstract partial class EFormItem
    {
        /// <summary>
        /// LOINC for standardized items, maybe be nullified
        /// </summary>
        [DataMember]
        public Code code;
        /// <summary>
        /// To specify display sizes and other display style options
        /// </summary>
        [DataMember]
        public NameValuePair[] layout;
        /// <summary>
        /// for numbering, bullets and sequential properties
        /// </summary>
        [DataMember]
        public string prefix="";
        /// <summary>
        /// for titles, static text and questions
        /// </summary>
        [DataMember]
        public string text="";
        /// <summary>
        /// hints what to do, possibly in the  form of direct instructions
        /// </summary>
        [DataMember]
        public string instruction="";
    }

    /// <summary>
    /// Identifies a form by language and revision
    /// </summary>
    [Serializable]
    [DataContract]
    public class EFormRef : Ref
    {
    }

    /// <summary>
    /// A page holds only sections. Questions and text go inside those sections.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EFormPage:EFormItem
    {
        /// <summary>
        /// Items belonging to a single question page
        /// </summary>
        [DataMember]
        public EFormSection[] sections;
    }

    /// <summary>
    /// Represents a collection of items for the same purpose within a page.
    /// A container for questions (for managament)
    /// </summary>
    [Serializable]
    [DataContract]
    public class EFormSection : EFormItem
    {
        /// <summary>
        /// Items must be one of the KnownType subclasses declared on EFormItem.
        /// DataContractSerializer rejects any other subclass.
        /// Section children can be any item kind, but EForm.Questions yields only the three
        /// question types among them.
        /// </summary>
        [DataMember]
        public EFormItem[] items;
    }

    /// <summary>
    /// Represents a question to choose exactly one of alternatives in a questionaire
    /// </summary>
    [Serializable]
    [DataContract]
    public class CodeQuestion : EFormItem
    {
        /// <summary>
        /// Each alternative is a CodeableConcept, so the chosen answer can be stored as a code.
        /// </summary>
        [DataMember]
        public CodeableConcept[] alternatives;
        /// <summary>
        /// Nothing here ties minCount to maxCount or to the number of alternatives. Both counts
        /// default to 0.
        /// </summary>
        [DataMember]
        public int minCount;
        [DataMember]
        public int maxCount;
    }

    /// <summary>
    /// An edit field where the answer is a string
    /// </summary>
    [Serializable]
    public partial class StringQuestion
    {
    }
}
