/*
 * Declares the WCF consent contract, which extends the e-form contract so consents can be handled
 * as forms. Consents are Observations found by reference or by filter. Instantiates turns such an
 * Observation into an EFormInstance, and the two value calls resolve codes under a definition
 * code.
 */
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface IConsentServer : IEFormServer, IHOPEServer
    {
        [OperationContract]
        Observation LookupConsent(Context ctx, ObservationRef consent_ref);
        [OperationContract]
        Observation[] SearchConsent(Context ctx, ObservationFilter filter);

        [OperationContract]
        ObservationValue GetValue(Context ctx, Code definition, Code value_code);
        [OperationContract]
        Code GetConsentValue(Context ctx, Code definition);

        [OperationContract]
        EFormInstance Instantiates(Context ctx, Observation values);
    }
}
