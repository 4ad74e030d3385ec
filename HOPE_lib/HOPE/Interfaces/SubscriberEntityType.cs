/*
 * Entity kinds listed in the types array passed to ISubscription.Subscribe.
 */
using System.Runtime.Serialization;

namespace HOPE.Interfaces
{
   [DataContract]
   public enum SubscriberEntityType
   {
      [EnumMember]
      Activity,

      [EnumMember]
      CarePlan,

      [EnumMember]
      Observation,

      [EnumMember]
      Conversation
   }
}
