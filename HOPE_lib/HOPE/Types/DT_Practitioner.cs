using System;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
  /// <summary>
  /// A professional who acts on behalf of a patient 
  /// </summary>
  [Serializable, DataContract]
  public class Practitioner : Actor
  {
    /// <summary>
    /// A list of of qualifications held by the practitioner
    /// </summary>
    [DataMember]
    public Code[] qualification;
    /// <summary>
    /// Roles this practioner has been agreed to act in on behalf of a patient
    /// </summary>
    [DataMember]
    public Commission[] commissions;

    /// <summary>
    /// Returns a reference to this instance
    /// </summary>
    /// <returns></returns>
    public override ActorRef ToActorRef()
    {
      // The reference holds only guid, version and title. Qualifications and commissions stay on
      // the Practitioner.
      return ToRef<PractitionerRef>();
    }

    public Practitioner() { }
  }

  [Serializable, DataContract]
  public class PractitionerRef : ActorRef
  {
    /// <summary>
    /// Cloning keeps the PractitionerRef subtype.
    /// </summary>
    public override ActorRef Clone()
    {
      return Clone<PractitionerRef>();
    }
  }

}
