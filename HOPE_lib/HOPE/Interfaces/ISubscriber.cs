using System.ServiceModel;
//HOPE2 Types
using HOPE.Types;

namespace HOPE.Interfaces
{
   /// <summary>
   /// Subscriber interface for web callback
   /// </summary>
   [ServiceContract]
   public interface ISubscriber
   {
      /// <summary>
      /// Receives one change: the patient, the changed entity and the operation type.
      /// </summary>
      [OperationContract]
      void OnEvent(PatientRef patient_ref, Ref entity_ref, OperationType type);
   }
}
