using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using HOPE.Util;

namespace HOPE.Types
{
    /// <summary>
    /// Details for all kinds of contact points for a person or organization
    /// </summary>
    [Serializable]
    [DataContract]
    public class ContactPoint
    {
        /// <summary>
        /// Telephone number, email address, URL, ...
        /// </summary>
        [DataMember]
        public Code system;
        /// <summary>
        /// Defines the time range of this address
        /// </summary>
        [DataMember]
        public Period period;
        /// <summary>
        /// More than one could be returned for one person if it has a periodic roster
        /// to observe e.g. different opening hours. In this case the contactPoint.value is 
        /// "at each Wed 8-12:00, and each second Friday 16-19:00". Additional information could be
        /// returned in the structured field "period" within ContactPoint. For business telephone numbers the
        /// hour range is repeated in the "value" field.
        /// </summary>
        [DataMember]
        public string value = "";
    }

    /// <summary>
    /// Represents a certain time of the day
    /// </summary>
    [Serializable]
    [DataContract]
    public class TimeOfDay
    {
        /// <summary>
        /// Time parts are held as free text with no range check. An empty string means the part was
        /// not set.
        /// </summary>
        [DataMember]
        public string hour = "";
        [DataMember]
        public string minute = "";
        /// <summary>
        /// Seconds may stay empty when only hour and minute are known.
        /// </summary>
        [DataMember]
        public string second = "";
    }

    /// <summary>
    /// An address connected to an actor
    /// </summary>
    [Serializable]
    [DataContract]
    public class Address
    {
        /// <summary>
        /// org | Usage
        /// </summary>
        [DataMember]
        public Code use;
        /// <summary>
        /// datype__type  | Classification
        /// </summary>
        [DataMember]
        public Code type;
        /// <summary>
        /// maxOccurs="4" minOccurs="0"  | Street address (can be a free text or structured information.)
        /// </summary>
        [DataMember]
        public string[] line;
        /// <summary>
        /// minOccurs="0" maxOccurs="1"  | Municipality
        /// </summary>
        [DataMember]
        public string city = "";
        /// <summary>
        /// minOccurs="0" maxOccurs="1"  | County in USA; e.g. Orange in California
        /// </summary>
        [DataMember]
        public string district = "";
        /// <summary>
        /// minOccurs="0" maxOccurs="1"  | District; e.g. Orange
        /// </summary>
        [DataMember]
        public string state = "";
        /// <summary>
        /// minOccurs="0" maxOccurs="1"  | Zip (Postal code)
        /// </summary>
        [DataMember]
        public string postalCode = "";
        /// <summary>
        /// Country
        /// </summary>
        [DataMember]
        public string country = "";        
    }

    /// <summary>
    /// An annotation that invites an actor
    /// </summary>
    [Serializable]
    [DataContract]
    public class Invitation : Annotation
    {
        /// <summary>
        /// The inherited annotation text is kept, and this names the actor it addresses.
        /// </summary>
        [DataMember]
        public ActorRef invited;
    }
}
