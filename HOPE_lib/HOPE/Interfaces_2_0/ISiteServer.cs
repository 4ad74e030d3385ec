/*
 * Declares the same site-server operations as the v2 contract, plus a Ping operation that returns
 * a string, in the same RPC/literal XmlSerializer format. No operation here declares a fault
 * contract, and the namespace ends in a slash, so its messages differ on the wire from the v2
 * contract's.
 */
namespace HOPE.Interfaces_2_0
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using Types = global::HOPE.Types;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://www.telretia.se/")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
    public interface ISiteServer
    {
        [System.ServiceModel.OperationContractAttribute()]
        [Obsolete("Use GetProviderInfo", false)]
        Types.CodeSystem GetProviders();
        
        [System.ServiceModel.OperationContractAttribute()]
        Types.ProviderInfo[] GetProviderInfo();
        
        [System.ServiceModel.OperationContractAttribute()]
        string Ping();
        
        [System.ServiceModel.OperationContractAttribute()]
        void Stop(Types.Context ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void Start(Types.Context ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ReCycle(Types.Context ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        Types.OperationState Status(Types.Context ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        void BackupProvider(Types.Context ctx, bool incremental);
    }
}
