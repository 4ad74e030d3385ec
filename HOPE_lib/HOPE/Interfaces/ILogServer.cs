/*
 * Declares the WCF contract for storing access log records under a service context, one at a time
 * or as an array.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface ILogServer : IHOPEServer
    {
        [OperationContract]
        void LogAccess(Context service_ctx, LogRecord rec);
        [OperationContract]
        void LogAccessMulti(Context service_ctx, LogRecord[] recs);
    }
}
