/*
 * Holds the outcome of an access decision: a code from DecisionEnum, an optional id and a
 * free-text reason, all data-contract members so the object can be serialized. Every constructor
 * ends in the two-argument form, which sets only code and reason.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class Decision
    {
        [DataMember]
        public string id;
        [DataMember]
        public DecisionEnum code;
        [DataMember]
        public string reason;

        /// <summary>
        /// Chains through the three-argument overload, giving code Undefined with a null reason.
        /// </summary>
        public Decision() : this(DecisionEnum.Undefined, null, null)
        { }

        public Decision(DecisionEnum code, string reason)
        {
            this.code = code;
            this.reason = reason;
        }

        public Decision(DecisionEnum code, ResourceDescriptor desc = null, string reason = null) : this(code, reason) { }

        public bool IsGranted
        {
            get { return this.code == DecisionEnum.Grant; }
        }

        public bool IsDenied
        {
            get { return this.code == DecisionEnum.Deny; }
        }

        /// <summary>
        /// Builds a new instance on every access, so a caller changing the result does not affect
        /// others.
        /// </summary>
        public static Decision Grant => new Decision(DecisionEnum.Grant, null, null);
        /// <summary>
        /// These factories default the reason to an empty string, whereas Grant leaves it null.
        /// </summary>
        public static Decision CreateGrant(string reason = "") => new Decision(DecisionEnum.Grant, reason);
        public static Decision CreateDeny(string reason = "") => new Decision(DecisionEnum.Deny, reason);

        public override string ToString()
        {
            // Code, a space, then reason; for example, Deny with reason "x" gives "Deny x".
            return string.Format("{0} {1}", code, reason);
        }
    }
}
