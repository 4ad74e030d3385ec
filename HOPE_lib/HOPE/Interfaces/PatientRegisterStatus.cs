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
      undefined,

      /// <summary>
      /// Planned patient, not yet transferred to the server
      /// </summary>
      [EnumMember]
      Planned
   }
}
