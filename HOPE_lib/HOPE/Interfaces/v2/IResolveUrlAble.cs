using System.ServiceModel;
// Interfaces
using HOPE.Interfaces;
// Types
using HOPE.Types;

namespace HOPE.Interfaces.v2
{
   /// <summary>
   /// Sometimes a caller only recives an URL, maybe from some other service?
   /// Then that service must be able to identify it for the spefific context
   /// </summary>
   [ServiceContract(Namespace = "https://www.vendor.example")]
   [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, Use = OperationFormatUse.Literal)]
   public interface IResolveUrlAble
   {
      /// <summary>
      /// Resolve and verify url to patient and item reference.
      /// Service can contanct other service using url if description is not (yet) available.
      /// Returns true if url was resolved.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="url"></param>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      string ResolveUrl(Context ctx, string url);
   }
}
