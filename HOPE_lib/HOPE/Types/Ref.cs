/*
 * Holds a serializable pointer to another object as a guid, a version and a display title, and
 * registers the KnownType types so they can be serialized where a Ref is declared. Identity rests
 * on the guid alone: Equals, ==, RefersTo and GetHashCode all compare it case-insensitively, so
 * version and title never affect matching.
 */
using System;
using System.Runtime.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
    /// <summary>
    /// Reference to another object
    /// </summary>
    [Serializable]
    [KnownType(typeof(ActivityRef))]
    [KnownType(typeof(ActorRef))]
    [KnownType(typeof(PatientRef))]
    [KnownType(typeof(PractitionerRef))]
    [KnownType(typeof(RelatedPatientRef))]
    [KnownType(typeof(ServiceRef))]
    [KnownType(typeof(CarePlanRef))]
    [KnownType(typeof(CarePlanRefExt))]
    [KnownType(typeof(ConsentDefinitionRef))]
    [KnownType(typeof(EFormRef))]
    [KnownType(typeof(OrganizationRef))]
    [KnownType(typeof(ExtOrganizationRef))]
    [KnownType(typeof(ObservationRef))]
    [KnownType(typeof(DeviceRef))]
    [KnownType(typeof(ConversationRef))]
    [DataContract]
    public class Ref
    {
        [DataMember]
        public string guid = "";    //UUID
        [DataMember]
        public string version = "";
        [DataMember]
        public string title = "";
        public Ref() { }
        public Ref(Ref src) { Set(src); }
        /// <summary>
        /// Test if another object is referenced by 
        /// this reference
        /// </summary>
        /// <param name="target">other object</param>
        /// <returns>true/false</returns>
        [Obsolete("Renamed to RefersTo")]
        public bool Match(ReferencedObject target) => RefersTo(target);
        public bool RefersTo(ReferencedObject target) => target != null && GuidEquals(guid,target.guid);
        public override string ToString() => title?? "";
        public void Set(Ref src)
        {
            // A null source sets all three fields to null rather than the empty-string defaults,
            // so the result then matches only other null guids.
            guid = src?.guid;
            title = src?.title;
            version = src?.version;
        }
        public T Clone<T>() where T: Ref,new()
        {
            T n = new T();
            n.Set(this);
            return n;
        }
        //Comparisons "guid" only.
        public override bool Equals(object obj)
        {
            // Title and version are ignored; for example refs with guids "AB" and "ab" are equal
            // even with different titles.
            if (obj is Ref src) return GuidEquals(src.guid, guid);
            return false;
        }
        //Case-insensitive
        public static bool GuidEquals (string a, string b)
        {
            // Two null guids count as equal, but null never equals "", the field's default value.
            if (a == null || b == null) return a == null && b == null;
            return string.Compare(a, b, true) == 0;
        }
        /// <summary>
        /// A null Ref yields a null guid here, so it equals a Ref whose guid is null.
        /// </summary>
        public static bool operator ==(Ref a, Ref b) => GuidEquals(a?.guid ,b?.guid);
        public static bool operator !=(Ref a, Ref b) => !(a == b);
        /// <summary>
        /// Uses the same current-culture, case-insensitive rule as string.Compare with ignoreCase,
        /// so guids equal under GuidEquals hash alike.
        /// </summary>
        public override int GetHashCode() => guid == null ? 0 : StringComparer.CurrentCultureIgnoreCase.GetHashCode(guid);
        //Formatting
        public static string ToString(Ref[] src) => src == null ? "" : FormatUtil.ToSeparatedString(src, ", ");
    }
}
