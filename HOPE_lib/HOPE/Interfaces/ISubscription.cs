using System.ServiceModel;
//HOPE2 Types
using HOPE.Types;

namespace HOPE.Interfaces
{
   /// <summary>
   /// UnSubscribe identifies a subscription only by ctx and subscriber_url, so the URL it is given
   /// must match the one passed to Subscribe.
   /// </summary>
   [ServiceContract]
   public interface ISubscription
   {
      /// <summary>
      /// Get the server to send data matching subscriber_ctx as souce and subscription
      /// to the url on callback_type notation
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="types"></param>
      /// <param name="subscriber_url"></param>
      /// <param name="callback_type"></param>
      [OperationContract]
      void Subscribe(Context ctx, SubscriberEntityType[] types, string subscriber_url, SubscriberCallbackType callback_type);

      /// <summary>
      /// Unsubscribe from changes.
      /// </summary>
      /// <param name="ctx"></param>
      [OperationContract]
      void UnSubscribe(Context ctx, string subscriber_url);
   }
}
