using System.ServiceModel;
// HOPE2 Types
using HOPE.Types;

namespace HOPE.Interfaces
{
   /// <summary>
   /// Contract for outbound messages. SendMessage lets the server pick the channel from the allowed
   /// methods, while each Send*Message operation names one channel. No fault contracts are
   /// declared, so typed faults are not part of this contract.
   /// </summary>
   [ServiceContract]
   public interface IMessageServer : IHOPEServer
   {
      /// <summary>
      /// Send a general message to a PatientRef or an ActorRef. 
      /// Methods are security groupnames containing a list of allowed methods (See config) to be used when sending the message
      /// These can be URL, TelePhone or SSN schemes used as receivers
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="msg"></param>
      /// <param name="methods">list of allowed methods to be used or an empty array</param>
      [OperationContract]
      void SendMessage(Context ctx, Message msg, string[] methods);

      /// <summary>
      /// Send a push message
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="msg"></param>
      [OperationContract]
      void SendPushMessage(Context ctx, Message msg);

      /// <summary>
      /// Send an email message
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="msg"></param>
      [OperationContract]
      void SendEmailMessage(Context ctx, Message msg);

      /// <summary>
      /// Send a SMS message
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="msg"></param>
      [OperationContract]
      void SendSMSMessage(Context ctx, Message msg);
   }
}
