/*
 * Reply to starting a federated login; the loginSessionId is what FinalizeLogin later takes to
 * complete it.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class InitiateLoginReply
    {
        [DataMember] public string loginSessionId;
        [DataMember] public string idpUrl;
        [DataMember] public NameValuePair[] extension;
    }
}
