using System;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
  /// <summary>
  /// A person or bio item, human or animal that has suffered or have an increased risk of suffering a health issue 
  /// </summary>
  [Serializable, DataContract]
  public class Patient : Actor
  {
    /// <summary>
    /// Gender
    /// </summary>
    [DataMember]
    public Code gender;
    /// <summary>
    /// Birtdday
    /// </summary>
    [DataMember]
    public Date birthDate;
    /// <summary>
    /// Whether the patient is dead
    /// </summary>
    [DataMember]
    public bool deceased = false;
    /// <summary>
    /// Date of death
    /// </summary>
    [DataMember]
    public DateTime deceasedDateTime;
    /// <summary>
    /// Related patientrs
    /// </summary>
    [DataMember]
    public RelatedPatient[] relations;

    /// <summary>
    /// COnstructor
    /// </summary>
    public Patient() { }

    /// <summary>
    /// Returns a reference to this item
    /// </summary>
    /// <returns></returns>
    public override ActorRef ToActorRef()
    {
      // The reference carries only guid, version and title. The patient-specific fields are not
      // included.
      return ToRef<PatientRef>();
    }
    /// <summary>
    /// The long name oof the patient
    /// </summary>
    /// <returns></returns>
    public virtual string LongTitle()
    {
      // A name of Ann / Lee with identifierDisplay "123" gives "Ann Lee (123)". A default
      // HumanName renders " ", which trims to empty, so identifierDisplay alone is returned and
      // may be null.
      string s = "";
      string n = name?.ToString().Trim();
      if (String.IsNullOrEmpty(n))
      {
        s = identifierDisplay;
      }
      else
      {
        s = n + " (" + identifierDisplay + ")";
      }
      return s;
    }


    /// <summary>
    /// Returns a named property as a string
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public override string GetByName(string name,  Code language, string not_found_value = null)
    {
      // deceased gives a yes/no text in the requested language. deceasedDateTime and relations are
      // not reachable by name here.
      if (name == "gender") return gender?.code;
      else if (name == "birthDate") return birthDate?.ToString();
      else if (name == "deceased") return deceased.YesNo(language);
      else return base.GetByName(name, language, not_found_value);
    }

  }


  [Serializable, DataContract]
  public class PatientRef : ActorRef
  {
    public PatientRef() { }

    /// <summary>
    /// Clones existing guid and version code
    /// </summary>
    /// <param name="src"></param>
    public PatientRef(PatientRef src) : base(src)
    {
    }

    /// <summary>
    /// Cloning through PatientRef keeps the subtype, so the copy still serialises as a patient
    /// reference.
    /// </summary>
    public override ActorRef Clone()
    {
      return Clone<PatientRef>();
    }
  }

}
