/*
 * Declares a WCF contract, mixed into other service contracts, for attaching an Annotation to any
 * object given by Ref.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface IAnnotationAble
    {
        [OperationContract]
        void AddAnnotation(Context ctx, Ref obj_ref, Annotation note);
    }
}
