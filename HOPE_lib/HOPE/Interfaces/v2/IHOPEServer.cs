/*
 * Base v2 contract offering only Ping, inherited by the v2 authentication, code, patient register
 * and repository contracts, which share its namespace and RPC literal XML format.
 */
using System.ServiceModel;
// Types
using HOPE.Types;

namespace HOPE.Interfaces.v2
{
   [ServiceContract(Namespace = "https://www.vendor.example")]
   [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, Use = OperationFormatUse.Literal)]
   public interface IHOPEServer
   {
      /// <summary>
      /// diagnointics
      /// </summary>
      /// <returns></returns>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      string Ping();
   }
}
