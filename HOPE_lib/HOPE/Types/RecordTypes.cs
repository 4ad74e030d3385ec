/*
 * Defines serializable records for organizations, devices and app launch links, plus Ref subtypes
 * for organizations, observations and devices. An Organization links upward through partOf and
 * downward through parts, and it names its controler, provider and unit as OrganizationRefs. Of
 * the Ref subtypes, only ExtOrganizationRef adds a field: a nested parts array that can carry a
 * whole subtree.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class Organization : ReferencedObject
    {
        [DataMember]
        public string text;
        [DataMember]
        public Identifier identifier;
        /// <summary>
        /// New organizations start active, but deserialization does not run this initializer, so a
        /// value missing from the data reads as false.
        /// </summary>
        [DataMember]
        public bool active = true;
        [DataMember]
        public ContactPoint[] telecom;
        [DataMember]
        public Address[] address;
        [DataMember]
        public OrganizationRef partOf = null;
        [DataMember]
        public OrganizationRef[] parts;
        [DataMember]
        public OrganizationRef controler;
        [DataMember]
        public OrganizationRef healthCareProvider;
        [DataMember]
        public OrganizationRef healthCareUnit;
    }

    /// <summary>
    /// KnownType lets DataContractSerializer accept an ExtOrganizationRef wherever an
    /// OrganizationRef is declared, such as partOf or parts.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ExtOrganizationRef))]
    public class OrganizationRef : Ref
    {
    }

    [DataContract]
    public class ExtOrganizationRef: OrganizationRef
    {
        /// <summary>
        /// Each element is itself an ExtOrganizationRef, so the tree can nest to any depth.
        /// </summary>
        [DataMember]
        public ExtOrganizationRef[] parts;
    }

    [Serializable]
    [DataContract]
    public class ObservationRef : Ref
    {
    }

    [Serializable]
    [DataContract]
    public class Device : ReferencedObject
    {
        [Serializable]
        [DataContract]
        public class UDI
        {
            [DataMember]
            public string deviceIdentifier = "";
            [DataMember]
            public string name = "";
        }
        [DataMember]
        public UDI udi;
        [DataMember]
        public Code type;
        [DataMember]
        public string model = "";
        [DataMember]
        public string version = "";
    }

    [Serializable]
    [DataContract]
    public class DeviceRef : Ref
    {
    }


    [Serializable]
    [DataContract]
    public class AppInfo
    {
        [DataMember]
        public string title = "";
        [DataMember]
        public Code activityCode;
        [DataMember]
        public Code plattformType;
        [DataMember]
        public string intentLink;
        [DataMember]
        public string universalLink;
        [DataMember]
        public string appLink;
        [DataMember]
        public string packageName;
        [DataMember]
        public string storeLink;
        [DataMember]
        public string deviceDescription;
        [DataMember]
        public string bundleId;
    }
}
