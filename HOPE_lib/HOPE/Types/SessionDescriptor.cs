/*
 * A serializable record of a login session. It holds who the user is (reference, identifier, role,
 * login method), when the session expires, the organization and care-unit identifiers it acts for,
 * and a commission that carries the granted roles. Role checks go through the commission, and
 * without one HasRole is false.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class SessionDescriptor
    {
        [DataMember]
        public string sessionId;
        [DataMember]
        public ActorRef userRef;
        [DataMember]
        public Identifier userId;
        [DataMember]
        public LoginRole role;
        [DataMember]
        public Code loginMethod;
        [DataMember]
        public DateTime expires;
        [DataMember]
        public Commission commission;
        [DataMember]
        public OrganizationRef orgRef;
        [DataMember]
        public Identifier orgId;
        [DataMember]
        public Identifier healthCareProviderId;
        [DataMember]
        public Identifier healthCareUnitId;
        [DataMember]
        public string account;
        [DataMember]
        [Obsolete("Don't use. Cannot be sent via WS")]
        public TimeSpan timezone;
        [DataMember]
        public NameValuePair[] extension;

        public virtual bool HasRole(string role)
        {
            return commission != null && commission.HasRole(role);
        }
    }
}
