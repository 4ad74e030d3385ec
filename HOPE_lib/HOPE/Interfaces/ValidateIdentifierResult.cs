/*
 * Carries the result of validating an identifier: the identifier and its display text as
 * serialized members, plus failure codes grouped under the system name ValidateIdentifierResult.
 */
using HOPE.Types;
using System;
using System.Runtime.Serialization;

namespace HOPE.Interfaces
{
    [Serializable]
    [DataContract]
    public class ValidateIdentifierResult : OperationResult
    {
        [DataMember]
        public Identifier identifier;
        [DataMember]
        public string identifierDisplay;

        public static string System = "ValidateIdentifierResult";
        public static Code NotUniqueIdentifier = new Code("NotUiqueIdentifier", System);
        public static Code EmptyIdentifier = new Code("EmptyIdentifier", System);
        public static Code UnknownFormat = new Code("UnknownFormat", System);
    }
}
