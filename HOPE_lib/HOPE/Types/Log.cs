using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using HOPE.Util;

namespace HOPE.Types
{
    /// <summary>
    /// Collection of well-known operation names
    /// </summary>
    public class OperationName
    {
        /// <summary>
        /// Operation names are stored as plain strings in LogRecord.operation. Changing a value
        /// here changes what gets logged, and new records will no longer match older ones.
        /// </summary>
        public const string Read = "Read";
        public const string Write = "Write";
        public const string Delete = "Delete";
        public const string Create = "Create";
        public const string Login = "Login";
        public const string Unlock = "Unlock";
        /// <summary>
        /// Kept so that existing callers still compile. New records use System instead.
        /// </summary>
        [Obsolete("Use System")]
        public const string Backup = "Backup";
        public const string System = "System";
    }

    /// <summary>
    /// Represents a record in the client or server log.
    /// </summary>
    [Serializable]
    [DataContract]
    public class LogRecord
    {
        /// <summary>
        /// A time stamp in UTC.
        /// </summary>
        [DataMember]
        public DateTime utc;
        /// <summary>
        /// The login session under which the record was recorded
        /// </summary>
        [DataMember]
        public SessionDescriptor session;
        /// <summary>
        /// The need for many well-known operations is recorded, including Read, Write, Login,
        /// Logoff, Create, Backup and Delete.
        /// </summary>
        [DataMember]
        public string operation;
        /// <summary>
        /// More about resource affected by the operation. The utc timestamp is repeated here
        /// in order to make this structure entirely self-sufficient for archiving purposes.
        /// </summary>
        [DataMember]
        public ResourceDescriptor resource;
    }

    /// <summary>
    /// Represents a resource of any kind, which can be checked for permissions
    /// </summary>
    [Serializable]
    [DataContract]
    public class ResourceDescriptor
    {
        /// <summary>
        /// Any patient resource (e.g. Observation, CarePlan) can pass its patient ("subject") reference
        /// here to make it possible to remove patient-related resources (e.g. user reading measurements of a patient)
        /// </summary>
        [DataMember]
        public PatientRef subjectRef;
        /// <summary>
        /// When not reference is available, subjectId reference can be used instead
        /// </summary>
        [DataMember]
        public string subjectId;
        /// <summary>
        /// The most general class of resource that are affected by an operation, 
        /// Examples are wp02, device, monitor ...
        /// </summary>
        [DataMember]
        public string majorType;
        /// <summary>
        /// A refinement of the major type. For wp02 it can be e.g. "Observation", or "CarePlan"
        /// </summary>
        [DataMember]
        public string minorType;
        /// <summary>
        /// A generic extension to the resource
        /// </summary>
        [DataMember]
        public NameValuePair[] extension;
        /// <summary>
        /// Constants are not DataMember fields, so they are never serialized with a
        /// ResourceDescriptor.
        /// </summary>
        public const string UTC = "UTC";
        public const string CareProvider = "CareProvider";
        public const string CareUnit = "CareUnit";
    }
}
