using System.ServiceModel;
//HOPE2
using HOPE.Types;

namespace HOPE.Interfaces
{
   /// <summary>
   /// v1 contract with the default namespace and serializer. The v2 IResolveUrlAble sets both, so
   /// their messages differ on the wire.
   /// </summary>
   [ServiceContract]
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
      string ResolveUrl(Context ctx, string url);
   }
}
