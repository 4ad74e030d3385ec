using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using HOPE.Util;

namespace HOPE.Types
{
    /// <summary>
    /// Used as result of authentication. If the status is ok, then a principal (user) is identified
    /// and a DeviceSession object was created and stored in the server. The unique identifer (long) of
    /// the session object is returned to the client. Once the returnValue is "OK", this id will be passed
    /// within all subsequent service calls in the caller context.
    /// </summary>
    [Serializable]
    [DataContract]
    public class AuthenticationReply
    {
        /// <summary>
        /// Invalid credential -> <see cref="InvCredential"/>,
        /// owner is expired -> <see cref="Expired"/>,
        /// owner is unknown -> <see cref="InvPrincipal"/>
        /// server is unable ro create an authority computer -> <see cref="Other"/>
        /// </summary>
        [DataMember]
        public Status status;
        /// <summary>
        /// Once authenticated, the object containing personal information of the user is referenced here.
        /// </summary>
        [DataMember]
        [Obsolete("use actor")]
        public ActorRef princial;
        /// <summary>
        /// Per the class contract, a successful reply carries the session and its key, and the
        /// client passes them on in later calls.
        /// </summary>
        [DataMember]
        public SessionDescriptor session;
        [DataMember]
        public string sessionKey;

        /// <summary>
        /// Additional info if not probably authenticated with status type OK. Typically a health card provider error, or TFA issue
        /// </summary>
        [DataMember]
        public OperationResult idpResult;

        /// <summary>
        /// Members are serialized by name. The client tells login failures apart only by these
        /// names, so they must stay stable.
        /// </summary>
        [DataContract]
        public enum Status
        {
            /// <summary>
            /// OK is the zero value, so a reply reports OK until status is set to something else.
            /// </summary>
            [EnumMember]
            OK,
            [EnumMember]
            /// <summary>
            /// Sends to the client if the credentials are not correct Either wrong username or wrong password or maybe invalid smartcard.
            /// </summary>
            InvCredential,
            [EnumMember]
            /// <summary>
            /// Sends to the client if the owner is expired
            /// </summary>
            Expired,
            [EnumMember]
            /// <summary>
            /// Sends to the client if the owner is unknown!
            /// </summary>
            InvPrincipal,
            [EnumMember]
            /// <summary>
            /// Sends to the users if the provided login method is invalid.
            /// For example he/she is trying to login by USER_PASSWORD trust level while it is
            /// ot allowed for him/her.
            /// </summary>
            InvLoginMethod,
            [EnumMember]
            /// <summary>
            /// If user tries to login to a device already having login session, 
            /// while he/she is not allowed to have multiple login sessions on the same device
            /// or even he/she is allowed to but the maximum number of login sessions
            /// is already allocated.
            /// </summary>
            InvLoginSession,
            /// <summary>
            /// Also covers the server being unable to create the authority needed for the session.
            /// </summary>
            [EnumMember]
            Other,
        }
    }

    /// <summary>
    /// Represents a login session based on the actor principal and a login role / context.
    /// </summary>
    [Serializable]
    [DataContract]
    [Obsolete("Use SessionDescriptor")]
    public class UserSession
    {
        /// <summary>
        /// the user (logged-in person)
        /// </summary>
        [DataMember]
        public Actor princial;
        /// <summary>
        /// the role or context of the session, a person may have multiple active login sessions with varying roles
        /// </summary>
        [DataMember]
        public LoginRole role;
        /// <summary>
        /// (optional) the organization within wich the login session takes place
        /// </summary>
        [DataMember]
        public Organization org;
        /// <summary>
        /// how the user proved to the server that he is who he/she claims, e.g. issuing a valid username-password credential pair
        /// </summary>
        [DataMember]
        public Code LoginMethod;
    }
}
