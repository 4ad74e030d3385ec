using System;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
  /// <summary>
  /// A team or entity other than the patient or a practitioner, that takes actions in the delivery of health care 
  /// </summary>
  [Serializable, DataContract]
  public class Service : Actor
  {
    /// <summary>
    /// Retuens a reference to this service object
    /// </summary>
    /// <returns></returns>
    public override ActorRef ToActorRef()
    {
      // The reference holds only guid, version and title.
      return ToRef<ServiceRef>();
    }
    public Service() { }

  }
  [Serializable, DataContract]
  public class ServiceRef : ActorRef
  {
    public override ActorRef Clone()
    {
      // Cloning keeps the ServiceRef subtype.
      return Clone<ServiceRef>();
    }
  }

}
