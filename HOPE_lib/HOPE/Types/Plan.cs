using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
    /// <summary>
    /// A management plan for a given patient
    /// </summary>
    [Serializable]
    [DataContract]
    public class CarePlan : ReferencedObject
    {
        /// <summary>
        /// assigned template
        /// </summary>
        [DataMember]
        public  CarePlanRef instantiates;

        /// <summary>
        /// Statuses for care plans in general
        /// </summary>
        [DataContract]
        [XmlType("CarePlanStatus")]
        public enum Status
        {
            /// <summary>
            /// DataContract enums travel by member name, so renaming a member breaks exchange with
            /// the other side. XmlType gives this nested Status a name distinct from the other
            /// nested Status enums for XmlSerializer.
            /// </summary>
            [EnumMember]
            active,
            [EnumMember]
            completed,
            [EnumMember]
            unknown
        };

        [DataMember]
        public Status status;
        /// <summary>
        /// Starts as an empty string for plans created in code.
        /// </summary>
        [DataMember]
        public string description = "";
        [DataMember]
        public Identifier encounter;
        [DataMember]
        public PatientRef subject;
        [DataMember]
        public Period period;
        [DataMember]
        public ActorRef[] contributor;
        [DataMember]
        public Code[] addresses; // problem list
        [DataMember]
        public Activity[] activities;
        /// <summary>
        /// Defines general comments related to the care plan
        /// </summary>
        [DataMember]
        public Annotation[] note2;
        /// <summary>
        /// Kept for data written before note2 existed. New comments go into note2 as annotations.
        /// </summary>
        [Obsolete("Use note2")]
        [DataMember]
        public string note;

    }

    /// <summary>
    /// Refers to a there-in-defined CarePlan
    /// </summary>
    [Serializable]    
    [DataContract]
    [KnownType(typeof(CarePlanRefExt))]
    public class CarePlanRef : Ref
    {
    }

    /// <summary>
    /// A version of the reference class, which also has a reference to the patient
    /// </summary>
    [Serializable]
    [DataContract]
    public class CarePlanRefExt : CarePlanRef
    {
        /// <summary>
        /// KnownType on CarePlanRef lets this subclass be sent wherever a CarePlanRef is declared.
        /// </summary>
        [DataMember]
        public PatientRef subject;
    }
}
