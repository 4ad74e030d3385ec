using System;
using System.Runtime.Serialization;

using System.Linq;
using System.Xml.Serialization;
using HOPE.Util;


namespace HOPE.Types
{
    /// <summary>
    /// Records the content and confirmation of a consent condition.
    /// Consent by itself allows to prove that it has been approved for a given aim.
    /// </summary>
    [Serializable]
    [DataContract]
    [Obsolete("Consents are represented by EForms")]
    public class Consent : ReferencedObject
    {
        /// <summary>
        /// The field has the same name as its type. The cardinality 0..1 makes it optional.
        /// </summary>
        [DataMember]
        public Identifier Identifier; //. 	Identifier. 0..1
        /// <summary>
        /// The underscore stands in for a hyphen, which identifiers cannot hold. EnumMember without
        /// a Value sends the name "entered_in_error" as written.
        /// </summary>
        [DataContract]
        public enum Status
        {
            [EnumMember]
            draft,
            [EnumMember]
            proposed,
            [EnumMember]
            active,
            [EnumMember]
            rejected,
            [EnumMember]
            inactive,
            [EnumMember]
            entered_in_error,
        }

        /// <summary>
        /// Status is required (1..1). An unset status reads as draft, the zero member.
        /// </summary>
        [DataMember]
        public Status status;         //	Proposed | Active | Rejected | Inactive | Entered In Error. 1..1
                                      //Subject: Who the consent applies to
        [DataMember]
        public PatientRef patient;  //Reference(Patient). 1..1
                                    //Performer: Who is agreeing to the policy and exceptions
        [DataMember]
        public PatientRef performer;  //Reference(Patient). 1..1
        /// <summary>
        /// Points to a ConsentDefinition, which is told apart by language.
        /// </summary>
        [DataMember]
        public ConsentDefinitionRef policy; //Policy : depreacted! Reference(Table)
        [DataMember]
        public Period period; //maxOccurs="1" minOccurs="0"  | Timeframe for this rule
        /// <summary>
        /// This is a plain Ref because the actor may be any of several resource kinds.
        /// </summary>
        [DataMember]
        public Ref actor; //Practitioner | Organization | Patient | RelatedPerson | PractitionerRole | CareTeam. 1..1

    }

    /// <summary>
    /// Groups several consent definitions under one description.
    /// </summary>
    [Serializable]
    [DataContract]
    [Obsolete("Consents are represented by EForms")]
    public class ConsentContextDefinition : ReferencedObject
    {
        [DataMember]
        public string description;
        [DataMember]
        public ConsentDefinition[] policies;
    }

    [Serializable]
    [DataContract]
    public class ConsentDefinitionRef : Ref
    {
        /* instead of version */
        [DataMember]
        public Code language;
    }

    /// <summary>
    /// An empty subclass so that conversation references are typed apart from other Refs.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ConversationRef : Ref
    {
    }

    /// <summary>
    /// Represents an item in the score table that controls scoring of edinburgh-like questionnaires.
    /// For each stage in each zone according to Breastfeeding Edinburgh, a number of responses
    /// has to be given a score.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ScoreTableItem
    {
        /// <summary>
        /// The number of points associated with this entry.
        /// 0, -1, -2, -3, -4 or -5.
        /// </summary>
        [DataMember]
        public int Score;
        /// <summary>
        /// The Breastfeeding Edinburgh zone, 1, 2, 3 or 4.
        /// </summary>
        [DataMember]
        public Code Zone; // 1,2,3,4
        /// <summary>
        /// The Breasfeeding Edinburgh stage, I, II, III or IV.
        /// </summary>
        [DataMember]
        public Code Stage; // I, II, III, IV
        /// <summary>
        /// The response option, A-H or V
        /// </summary>
        [DataMember]
        public Code Option; // A-H

        /// <summary>
        /// If score is below a threshold, a recommended follow-up activity can be inferred from this item.
        /// For Breastfeeding Edinburgh, the following activities are recommended. 2From ONE TO TWO+ HOURS.
        /// From TWO+ TO THREE HOURS. From THREE+ TO FIVE HOURS. From FIVE+ TO TEN HOURS.
        /// </summary>
        [DataMember]
        public Code RecActivityCode;
        /// <summary>
        /// The recommended minimum stay in the unit, given in days.
        /// </summary>
        [DataMember]
        public int RecMinDays = 0;
        /// <summary>
        /// The recommended maximum stay in the unit, given in days.
        /// </summary>
        [DataMember]
        public int RecMaxDays = 0;

        /// <summary>
        /// Stores the arguments as given. Nothing checks the score range of 0 to -5, or that recMin
        /// is at most recMax. For example, a stay of 2 to 5 days passes recMin 2 and recMax 5.
        /// </summary>
        public ScoreTableItem(int score, Code zone, Code stage, Code option, 
            Code recActivity, int recMin, int recMax)
        {
            this.Score = score;
            this.Zone = zone;
            this.Stage = stage;
            this.Option = option;
            this.RecActivityCode = recActivity;
            this.RecMinDays = recMin;
            this.RecMaxDays = recMax;
        }
    }
}
