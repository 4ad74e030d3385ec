/*
 * Declares a WCF contract for string key-value extensions on any referenced object: read one key,
 * read every pair whose key has a given prefix, or set one key.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface IExtensionAble
    {
        [OperationContract]
        string GetExtension(Context ctx, Ref obj_ref, string key);
        [OperationContract]
        NameValuePair[] GetExtensions(Context ctx, Ref obj_ref, string key_prefix);
        [OperationContract]
        void SetExtension(Context ctx, Ref obj_ref, string key, string value);
    }
}
