/*
 * Exceptions for authorization: an access failure keeps the whole Decision and uses its reason as
 * the message, and a separate type signals a missing login.
 */
using System;
using System.Runtime.Serialization;


namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class AccessControlException : HOPEException
    {
        [DataMember]
        public Decision decision;

        public AccessControlException(Decision d) : base(d.reason)
        {
            decision = d;
        }
    }

    [Serializable]
    [DataContract]
    public class NotLoggedInException : HOPEException
    {
        public NotLoggedInException(string txt) : base(txt)
        { }
    }
}
