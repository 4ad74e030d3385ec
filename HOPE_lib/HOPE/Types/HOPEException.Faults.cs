/*
 * Defines message-only fault data for WCF faults, with a precondition subtype, plus precondition
 * and internal error exceptions built on HOPEException.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class HOPEFault
    {
        [DataMember] public string Message;
    }

    [Serializable]
    [DataContract]
    public class PreconditionFault:HOPEFault
    {
    }

    [Serializable]
    [DataContract]
    public class PreconditionException:HOPEException
    {
        public PreconditionException(string txt) : base(txt) { }
    }


    [Serializable]
    [DataContract]
    public class InternalErrorException:HOPEException
    {
        public InternalErrorException(Exception ex) : base("Internal error. See inner exception", ex) { }
        /// <summary>
        /// Prefixes the text, so "db down" becomes the message "Internal error. db down".
        /// </summary>
        public InternalErrorException(string txt) : base("Internal error. " + txt) { }
    }
}
