using System.ServiceModel;
// HOPE Types
using HOPE.Types;

namespace HOPE.Interfaces.v2
{
   /// <summary>
   /// Code system contract. It uses XmlSerializer with RPC/literal, so any type crossing it must be
   /// XmlSerializer-compatible, not only DataContract-marked. Every operation declares HOPEFault,
   /// so clients can catch FaultException&lt;HOPEFault&gt;.
   /// </summary>
   [ServiceContract(Namespace = "https://www.vendor.example")]
   [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, Use = OperationFormatUse.Literal)]
   public interface ICodeServer : IHOPEServer
   {
      /// <summary>
      /// Lookup a concept, with codes of different languages
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="code"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      CodeableConcept Lookup(Context ctx, Code code);

      /// <summary>
      /// Create missing languages for CodeableConcept
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="concept"></param>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      void Save(Context ctx, CodeableConcept concept);

      /// <summary>
      /// Get all codes for a code system
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="system"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      CodeSystem GetCodeSystem(Context ctx, string system);

      /// <summary>
      /// Get supported languages for code system
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="system"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      Code[] GetLanguages(Context ctx, string system);
   }
}
