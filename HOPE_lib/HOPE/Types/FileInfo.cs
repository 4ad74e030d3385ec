/*
 * Serializable record of a file's UTC write time, full path and length; a separate type from
 * System.IO.FileInfo.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class FileInfo
    {
        [DataMember] public DateTime LastWriteTimeUtc;
        [DataMember] public string FullName;
        [DataMember] public long Length;
    }
}
