using System.Runtime.Serialization;

namespace HOPE.Interfaces
{
   /// <summary>
   /// Session event type.
   /// </summary>
   [DataContract]
   public enum SessionEventType
   {
      /// <summary>
      /// User has logged in on an instance
      /// </summary>
      [EnumMember]
      login,

      /// <summary>
      /// User has logged out from an instance
      /// </summary>
      [EnumMember]
      logout,

      /// <summary>
      /// User automatically logged out
      /// Treated as a logout event on client side 
      /// </summary>
      [EnumMember]
      autoLogout,

      /// <summary>
      /// Unknown default if event type missing in json. 
      /// </summary>
      [EnumMember]
      unknown
   }
}
