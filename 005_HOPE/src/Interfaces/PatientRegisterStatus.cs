using System.Runtime.Serialization;

namespace HOPE.Interfaces
{
   /// <summary>
   /// Status values.
   /// </summary>
   [DataContract]
   public enum PatientRegisterStatus
   {
      /// <summary>
      /// Active patient
      /// </summary>
      [EnumMember]
      active,

      /// <summary>
      /// Inactive patient
      /// </summary>
      [EnumMember]
      inactive,

      /// <summary>
      /// Undefined patient
      /// </summary>
      [EnumMember]
      undefined
   }
}
