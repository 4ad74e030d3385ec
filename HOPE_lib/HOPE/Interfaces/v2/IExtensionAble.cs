using System;
using System.ServiceModel;
//HOPE2 Types
using HOPE.Types;

namespace HOPE.Interfaces.v2
{
   /// <summary>
   /// Generic interface for key/value extensions
   /// </summary>
   [ServiceContract(Namespace = "https://www.vendor.example")]
   [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, Use = OperationFormatUse.Literal)]
   public interface IExtensionAble
   {
      /// <summary>
      /// Get single extension.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="obj_ref"></param>
      /// <param name="key"></param>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      string GetExtension(Context ctx, Ref obj_ref, string key);

      /// <summary>
      /// Get extension array.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="obj_ref"></param>
      /// <param name="key_prefix"></param>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      NameValuePair[] GetExtensions(Context ctx, Ref obj_ref, string key_prefix);

      /// <summary>
      /// Set an extension.
      /// If key exists value and modifier will be updated.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="obj_ref">Object to save extension to</param>
      /// <param name="key">key</param>
      /// <param name="value">value</param>
      [OperationContract]
      [FaultContract(typeof(HOPEFault))]
      void SetExtension(Context ctx, Ref obj_ref, string key, string value);
   }
}
