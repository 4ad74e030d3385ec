using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using HOPE.Util;
using HOPE.Types;

namespace HOPE.Types
{
  /// <summary>
  /// Base ActorRef class 
  /// </summary>
  [Serializable, DataContract, KnownType(typeof(PatientRef)), KnownType(typeof(PractitionerRef)), KnownType(typeof(RelatedPatientRef)), KnownType(typeof(ServiceRef))]
  [XmlInclude(typeof(PatientRef))]
  [XmlInclude(typeof(PractitionerRef))]
  [XmlInclude(typeof(RelatedPatientRef))]
  [XmlInclude(typeof(ServiceRef))]
  public class ActorRef : Ref
  {
    /// <summary>
    /// Both serializers accept a subtype in place of a declared ActorRef only when it is listed in
    /// KnownType and XmlInclude above. A new subtype has to be added to both lists.
    /// </summary>
    public ActorRef() { }

    /// <summary>
    /// Clones proeprties from the source object
    /// </summary>
    /// <param name="src"></param>
    public ActorRef(ActorRef src) : base(src)
    {
    }
    /// <summary>
    /// Returns a deep copy of the object
    /// </summary>
    /// <returns></returns>
    public virtual ActorRef Clone()
    {
      // Each subtype overrides this, so a clone keeps the runtime type of its source.
      return Clone<ActorRef>();
    }

  }
}
