/*
 * Declares the WCF contract for electronic forms: index search by pattern, instance creation and
 * loading, then save, calculation, formatting and validation. An instance starts from a definition
 * Code or is loaded from an ObservationRef or an activity. Its Observation values come back to
 * Save with a submit flag, or to Calculate.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface IEFormServer : IHOPEServer
    {
        [OperationContract]
        CodeableConcept[] GetIndex(Context ctx, string pattern);

        [OperationContract]
        EFormInstance CreateInstance(Context ctx, Code definition);
        [OperationContract]
        EFormInstance GetInstance(Context ctx, ObservationRef values);
        [OperationContract]
        EFormInstance GetFromActivity(Context ctx, ActivityRef activity_ref);

        [OperationContract]
        EFormInstance Save(Context ctx, Observation values, bool submit);

        [OperationContract]
        EFormInstance Calculate(Context ctx, Observation values);

        /// <summary>
        /// Formatting and validation each come in two forms: by an explicit syntax string, or by
        /// the e-form and item codes.
        /// </summary>
        [OperationContract]
        string TryFormat(Context ctx, string syntax, string value);

        [OperationContract]
        string TryFormatEformItem(Context ctx, Code eform, Code item, string value);

        [OperationContract]
        OperationResult Validate(Context ctx, string syntax, string value);

        [OperationContract]
        OperationResult ValidateEformItem(Context ctx, Code eform, Code item, string value);
    }
}
