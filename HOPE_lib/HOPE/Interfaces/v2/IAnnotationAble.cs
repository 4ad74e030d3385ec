using System.ServiceModel;
//HOPE2 Types
using HOPE.Types;

namespace HOPE.Interfaces.v2
{
   /// <summary>
   /// Generic interface for annotation
   /// </summary>
   [ServiceContract(Namespace = "https://www.vendor.example")]
   [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, Use = OperationFormatUse.Literal)]
   public interface IAnnotationAble
   {
      /// <summary>
      /// Add an annotation
      /// </summary>
      /// <param name="ctx"></param>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      void AddAnnotation(Context ctx, Ref obj_ref, Annotation note);
   }
}
