using System.ServiceModel;
// Types
using HOPE.Types;

namespace HOPE.Interfaces.v2
{
   /// <summary>
   /// Server interface for authentication, that uses an implicit specified:
   /// service_ctx which is the credentials for the service itself
   /// user_ctx which is the security context after a user has logged in OR tries to login
   /// </summary>
   [ServiceContract(Namespace = "https://www.vendor.example")]
   [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, Use = OperationFormatUse.Literal)]
   public interface IAuthenticationServer : IHOPEServer
   {
      /// <summary>
      /// Create a pairing code for a mobile device.
      /// User_ctx is customer, pral, phys, caregiver etc who is in need of a pairing code from the first device they tried to log in on.
      /// </summary>
      /// <param name="issuer_ctx"></param>
      /// <returns></returns>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      string CreatePairingCode(Context issuer_ctx, ActorRef receiver_ref);

      /// <summary>
      /// Verify a pairing code from another session to see if this is the same user that is trying to login on another device.
      /// Returns 6 numbers of verification code
      /// </summary>
      /// <param name="user_ctx"></param>
      /// <param name="ex_pairing_code"></param>
      /// <returns></returns>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      string VerifyPairingCode(Context user_ctx, string ex_pairing_code);

      /// <summary>
      /// Get status for a pairing code
      /// </summary>
      /// <param name="issuer_ctx"></param>
      /// <param name="pairing_code"></param>
      /// <returns></returns>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      PairingCodeStatus GetPairingCodeStatus(Context issuer_ctx, string pairing_code);

      /// <summary>
      /// Discard current logged-in users token. User will have to login again.
      /// </summary>
      /// <param name="user_ctx"></param>
      /// <param name="token"></param>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      void DiscardToken(Context user_ctx, string token);

      /// <summary>
      /// Discard all logged-in users tokens for another user on that site. User will have to login again.
      /// This demands security role supervsior on service_ctx.
      /// </summary>
      /// <param name="ctx"></param>
      /// <param name="another_user_ref"></param>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      void DiscardAllTokens(Context ctx, ActorRef another_user_ref);

      /// <summary>
      /// Can be used by a client to authenticate as user by secure token.
      /// </summary>
      /// <param name="user_ctx"></param>
      /// <param name="token"></param>
      /// <returns></returns>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      AuthenticationReply LoginByToken(Context user_ctx, string token);

      /// <summary>
      /// Can be used by a client to authenticate as user by unique id.
      /// This can only be done form a private IP-subnet.
      /// </summary>
      /// <param name="service_ctx">Ignored, pass null</param>
      /// <param name="user_role">principal user role, doctor, patient, platform etc</param>
      /// <param name="id">Login identifier, eg. name => uid, ssn => ssn,  primkey => number etc</param>
      /// <param name="login_method">Login method</param>
      /// <returns></returns>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      AuthenticationReply LoginById(Context service_ctx, LoginRole user_role, Identifier id, Code login_method);

      /// <summary>
      /// Logout a user
      /// </summary>
      /// <param name="user_ctx"></param>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      void Logout(Context user_ctx);

      /// <summary>
      /// Test if user is logged in
      /// </summary>
      /// <param name="user_ctx"></param>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      bool IsLoggedIn(Context user_ctx);

      /// <summary>
      /// Returns a users session
      /// </summary>
      /// <param name="user_ctx"></param>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      SessionDescriptor GetUserSession(Context service_ctx, Context user_ctx);

      /// <summary>
      /// Initiate login
      /// </summary>
      /// <param name="service_ctx">Service context, site and provider</param> 
      /// <param name="principal_role">principal user role, patient etc</param> 
      /// <param name="login_method">Login method</param> 
      /// <param name="callbackUrl">Url to return to after external authentication, or null = deafult given in MediaConfig</param>
      /// <returns></returns>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      InitiateLoginReply InitiateLogin(Context service_ctx, LoginRole principal_role, Code login_method, string callbackUrl);

      /// <summary>
      /// Finalize login
      /// </summary>
      /// <param name="service_ctx"></param>
      /// <param name="sessionId"></param>
      [OperationContract()]
      [FaultContract(typeof(HOPEFault))]
      AuthenticationReply FinalizeLogin(Context service_ctx, string sessionId);
   }
}
