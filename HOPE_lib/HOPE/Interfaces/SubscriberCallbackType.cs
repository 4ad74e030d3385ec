/*
 * Callback kind passed to ISubscription.Subscribe with the subscriber URL.
 */
using System.Runtime.Serialization;

namespace HOPE.Interfaces
{
   [DataContract]
   public enum SubscriberCallbackType
   {
      [EnumMember]
      WS,

      [EnumMember]
      WebHook
   }
}
