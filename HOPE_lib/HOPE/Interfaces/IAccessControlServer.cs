/*
 * Declares the WCF authorization contract. IsAuthorized returns a Decision for one user session,
 * operation and resource, and IsAuthorizedMulti returns an array of Decisions for several
 * resources in one call.
 */
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface IAccessControlServer : IHOPEServer
    {
        [OperationContract]
        Decision IsAuthorized(Context ctx, SessionDescriptor user, string operation, ResourceDescriptor resource);
        [OperationContract]
        Decision[] IsAuthorizedMulti(Context ctx, SessionDescriptor user, string operation, ResourceDescriptor[] resources);
    }
}
