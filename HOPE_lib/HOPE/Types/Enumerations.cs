/*
 * Declares the enumerations passed in HOPE service messages, a few enums without contract
 * attributes, and the string values of a three-way setting. Enums marked DataContract with
 * EnumMember are serialized by member name, so renaming a member changes what goes over the wire.
 * Reordering members changes their numeric values. SideEnum, AspectEnum and SearchOption carry no
 * contract attributes.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    /// <summary>
    /// Mixes display styles (Neutral to Alert) with lower-case status names, and the lower-case
    /// ones serialize exactly as spelled.
    /// </summary>
    [DataContract]
    public enum ValueStyle
    {
        [EnumMember]
        Neutral,
        [EnumMember]
        Good,
        [EnumMember]
        Warning,
        [EnumMember]
        Alert,
        [EnumMember]
        not_started,
        [EnumMember]
        in_progress,
        [EnumMember]
        completed,
        [EnumMember]
        cancelled
    };

    [DataContract]
    public enum LoginRole
    {
        [EnumMember]
        Undefined,
        [EnumMember]
        Practitioner,
        [EnumMember]
        Patient,
        [EnumMember]
        Service
    };


    [DataContract]
    public enum LoginDevice
    {
        [EnumMember]
        App,
        [EnumMember]
        Web
    };

    [DataContract]
    public enum SortOrder
    {
        [EnumMember]
        Ascending,
        [EnumMember]
        Descending,
        [EnumMember]
        Undefined
    }

    [DataContract]
    public enum Adjustment
    {
        [EnumMember]
        Left,
        [EnumMember]
        Right,
        [EnumMember]
        Center
    }

    [DataContract]
    public enum DataType
    {
        [EnumMember]
        String,
        [EnumMember]
        Int,
        [EnumMember]
        Decimal,
        [EnumMember]
        Date,
        [EnumMember]
        DateTime,
        [EnumMember]
        Undefined
    }

    /// <summary>
    /// Undefined is last, so a default OperationState is Stopped, not Undefined. The same holds for
    /// SortOrder, DataType, OperationType and DecisionEnum, whose default is their first member.
    /// </summary>
    [DataContract]
    public enum OperationState
    {
        [EnumMember]
        Stopped,
        [EnumMember]
        Started,
        [EnumMember]
        Undefined
    };

    [DataContract]
    public enum OperationType
    {
        [EnumMember]
        Create,
        [EnumMember]
        Read,
        [EnumMember]
        Update,
        [EnumMember]
        Delete,
        [EnumMember]
        State,
        [EnumMember]
        Note,
        [EnumMember]
        Unlock,
        [EnumMember]
        Calculate,
        [EnumMember]
        Test,
        [EnumMember]
        Undefined
    }

    [DataContract]
    public enum PairingCodeStatus
    {
        [EnumMember]
        Pending,
        [EnumMember]
        Consumed,
        [EnumMember]
        TimeOut,
        [EnumMember]
        NotExisting
    }

    [DataContract]
    public enum DecisionEnum
    {
        [EnumMember]
        Grant,
        [EnumMember]
        Deny,
        [EnumMember]
        Undefined
    }

    public enum SideEnum
    {
        Left,
        Right
    }

    public enum AspectEnum
    {
        Temporal,
        Nasal
    }

    /// <summary>
    /// Internal, so only code in this assembly can use it.
    /// </summary>
    internal enum SearchOption
    {
        Current,
        IncludeBelow,
        IncludeAbove,
        IncludeBoth
    }
}

namespace HOPE.Util
{
    /// <summary>
    /// Three positions on-off switch
    /// </summary>
    public static class TriStateValue
    {
        /// <summary>
        /// These are plain strings rather than an enum, so a setting can hold them as text, and
        /// comparisons must use these exact lower-case values.
        /// </summary>
        public const string On = "on";
        public const string Off = "off";
        public const string Default = "default";
    }
}
