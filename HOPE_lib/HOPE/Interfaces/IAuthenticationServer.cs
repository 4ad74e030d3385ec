using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using HOPE.Types;

namespace HOPE.Interfaces
{
    [ServiceContract]
    public interface IAuthenticationServer : IHOPEServer
    {
        // First, find the token-generating one, e.g. a Practitioner
        [OperationContract]
        string CreatePairingCode(Context issuer_ctx, ActorRef receiver_ref);

        // Then, pair 
        [OperationContract]
        string VerifyPairingCode(Context user_ctx, string ex_pairing_code);

        // Test if pairing is allowed
        [OperationContract]
        PairingCodeStatus GetPairingCodeStatus(Context issuer_ctx, string pairing_code);

        // Logg ut you device
        [OperationContract]
        void DiscardToken(Context user_ctx, string token);

        // A health care personel shall be able to discard other personnel's active tokens
        // In order to prevent such tokens from stealing position in a team.
        [OperationContract]
        void DiscardAllTokens(Context ctx, ActorRef another_user_ref);

        /// <summary>
        /// Takes a user context plus a token. DiscardToken and DiscardAllTokens are the operations
        /// that revoke such tokens.
        /// </summary>
        [OperationContract]
        AuthenticationReply LoginByToken(Context user_ctx, string token);
        /// <summary>
        /// Called with a service context, not the user's. The user is named by id and role, and
        /// login_method is given as a Code.
        /// </summary>
        [OperationContract]
        AuthenticationReply LoginById(Context service_ctx, LoginRole user_role, Identifier id, Code login_method);
        [OperationContract]
        void Logout(Context user_ctx);

        [OperationContract]
        bool IsLoggedIn(Context user_ctx);
        // Fetch the complete user session (previously authenticated)
        // This operation exists because of var the user session is needed 
        // by the 'IsAuthorized' operation in the policy server
        [OperationContract]
        SessionDescriptor GetUserSession(Context service_ctx, Context user_ctx);

        // Start a federated logon
        [OperationContract]
        InitiateLoginReply InitiateLogin(Context service_ctx, LoginRole principal_role, Code login_method, string claim, string user_ip, string callback_url);

        /// <summary>
        /// This is the second step after InitiateLogin. It takes the loginSessionId from
        /// InitiateLoginReply.
        /// </summary>
        [OperationContract]
        AuthenticationReply FinalizeLogin(Context service_ctx, string login_session_id);
    }
}
