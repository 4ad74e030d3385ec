/*
 * Declares the WCF code contract: resolve a Code to its CodeableConcept, save a concept, and fetch
 * a whole code system or its language codes by system name.
 */
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;


namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface ICodeServer : IHOPEServer
    {
        [OperationContract] CodeableConcept Lookup(Context ctx, Code code);
        [OperationContract] void Save(Context ctx, CodeableConcept concept);
        [OperationContract] CodeSystem GetCodeSystem(Context ctx, string system);
        [OperationContract] Code[] GetLanguages(Context ctx, string system);
    }
}
