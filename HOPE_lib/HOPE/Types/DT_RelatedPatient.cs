using System;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
  /// <summary>
  /// A patient related to a spouse or family menber 
  /// </summary>
  [Serializable, DataContract]
  public class RelatedPatient : Actor
  {
    /// <summary>
    /// Realtionship
    /// </summary>
    [DataMember]
    public Code relationship;
    /// <summary>
    /// The related patien
    /// </summary>
    [DataMember]
    public PatientRef patient;

    /// <summary>
    /// Passing back a ActorRef to the related patient object
    /// </summary>
    /// <returns></returns>
    public override ActorRef ToActorRef()
    {
      // The reference points at this RelatedPatient record itself, not at the patient it refers
      // to.
      return ToRef<RelatedPatientRef>();
    }

    public RelatedPatient() { }

  }

  [Serializable, DataContract]
  public class RelatedPatientRef : ActorRef
  {
    /// <summary>
    /// Cloning keeps the RelatedPatientRef subtype.
    /// </summary>
    public override ActorRef Clone()
    {
      return Clone<RelatedPatientRef>();
    }
  }

}
