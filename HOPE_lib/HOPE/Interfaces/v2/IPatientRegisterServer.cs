using System.ServiceModel;
// HOPE Types
using HOPE.Types;
using HOPE.Interfaces;

namespace HOPE.Interfaces.v2
{
   /// <summary>
   /// Service for saving, looking up and searching for patients. 
   /// Patient records are encrypted.
   /// </summary>
   [ServiceContract(Namespace = "https://www.vendor.example")]
   [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, Use = OperationFormatUse.Literal)]
   public interface IPatientRegisterServer : IResolveUrlAble, IExtensionAble, IHOPEServer, IAnnotationAble
   {
      /// <summary>
      /// Save new or update existing patient. 
      /// When saving a new patient the IsNew property of the service Context MUST be set to true
      /// If patient Name property is empty, the PreferredIdentifier is taken as Name.
      /// Status and Severity codes are always saved in Swedish (system=urn:hl7:sv)
      /// </summary>
      /// <param name="patient"></param>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      Patient Save(Context ctx, Patient patient);

      /// <summary>
      /// Retrieves specific patient.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="patient"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      Patient Lookup(Context ctx, PatientRef patient);

      /// <summary>
      /// Batch lookup patients
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="patients"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      Patient[] LookupPatients(Context ctx, PatientRef[] patients);

      /// <summary>
      /// Lookup a patient by its unique id set by system that created patient.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="patient_identifier"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      Patient LookupByIdentifier(Context ctx, Identifier patient_identifier);

      /// <summary>
      /// Refresh a patient reference's address and family and given name by looking up actual patient
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="patient_ref"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      PatientRef RefreshReference(Context ctx, PatientRef patient_ref);

      /// <summary>
      /// Refresh a patients reference array's address and family and given name.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="patient_refs"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      PatientRef[] RefreshReferences(Context ctx, PatientRef[] patient_refs);

      /// <summary>
      /// Remove patient. UI should only change status=inactive.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="patient"></param>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      void Remove(Context ctx, PatientRef patient);

      /// <summary>
      /// Set status for an existing patient.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="patient"></param>
      /// <param name="status"></param>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      void SetStatus(Context ctx, PatientRef patient, PatientRegisterStatus status);

      /// <summary>
      /// Search for patients
      /// </summary>
      /// <param name="subject_id"></param>
      /// <param name="family"></param>
      /// <param name="given"></param>
      /// <param name="any_field">search in all fields including notes</param>
      /// <param name="max_cnt">max number of returned patients</param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      [System.Obsolete("Use Search2")]
      Patient[] Search(Context ctx, string subject_id, string family, string given, string any_field, PatientRegisterStatus status, int max_cnt);

      /// <summary>
      /// Search for patients
      /// </summary>
      /// <param name="filter">The filter to use</param>
      /// <param name="sort_by">one or columns to sort on</param>
      /// <param name="max_cnt">max number of returned patients</param>
      /// <param name="start_idx">Start from this item, if negative use skip bookmark from bottom</param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      Patient[] Search2(Context ctx, PatientFilter filter, SortDescriptor[] sort_by, int max_cnt, int start_idx);

      /// <summary>
      /// Validate an identifier against system context.
      /// Eg. for SSN system check syntax, sex, life?
      /// </summary>
      /// <param name="patient_identifier"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      ValidateIdentifierResult ValidateIdentifier(Context ctx, Identifier patient_identifier);
   }
}
