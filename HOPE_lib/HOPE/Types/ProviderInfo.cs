/*
 * Serializable entry for a provider or provider group. ToString shows the id, then the name in
 * parentheses: Id "A1" and Name "North" give "A1 (North)".
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class ProviderInfo
    {
        [DataMember] public string Id;
        [DataMember] public string Name;
        [DataMember] public string MemberOf;
        [DataMember] public bool IsGroup;
        public override string ToString()
        {
            return Id + " ("+Name+")";
        }
    }
}
