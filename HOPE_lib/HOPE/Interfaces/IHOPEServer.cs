/*
 * Base WCF contract, offering Ping, that most server contracts here extend.
 */
using System.ServiceModel;

namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface IHOPEServer
    {
        [OperationContract]
        string Ping();
    }
}
