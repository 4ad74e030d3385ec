/*
 * Defines the WCF service contract for running a site server: list its providers, stop, start and
 * recycle it, read whether it is running, and back up a provider. The operations that act on the
 * site take a Context. Every operation declares HOPEFault as its fault contract, so failures can
 * reach the caller as typed SOAP faults. Messages use RPC style with literal XmlSerializer
 * encoding.
 */
namespace HOPE.Interfaces.v2
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using Types = global::HOPE.Types;
    
    
    /// <summary>
    /// The namespace has no trailing slash, while the Interfaces_2_0 ISiteServer uses one. WCF
    /// compares contract namespaces exactly, so the two contracts are not interchangeable on the
    /// wire.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://www.telretia.se")]
    [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Literal)]
    public interface ISiteServer
    {
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Types.HOPEFault))]
        [Obsolete("Use GetProviderInfo", false)]
        Types.CodeSystem GetProviders();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Types.HOPEFault))]
        Types.ProviderInfo[] GetProviderInfo();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Types.HOPEFault))]
        void Stop(Types.Context ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Types.HOPEFault))]
        void Start(Types.Context ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Types.HOPEFault))]
        void ReCycle(Types.Context ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Types.HOPEFault))]
        Types.OperationState Status(Types.Context ctx);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Types.HOPEFault))]
        void BackupProvider(Types.Context ctx, bool incremental);
    }
}
