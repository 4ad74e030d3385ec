/*
 * Three serializable inclusion flags that all default to true, so a new instance includes
 * activities, observations and consents.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class ActivitySearchOption
    {
        [DataMember]
        public bool IncludeActivities = true;
        [DataMember]
        public bool IncludeObservations = true;
        [DataMember]
        public bool IncludeConsents = true;
    }
}
