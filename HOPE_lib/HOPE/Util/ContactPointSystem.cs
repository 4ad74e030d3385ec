/*
 * Holds the contact-point-system codes for contact channels such as phone, email and SMS as
 * read-only Code values.
 */
using HOPE.Types;

namespace HOPE.Util
{
    /// <summary>
    /// Contact channel codes.
    /// </summary>
    public static class ContactPointSystem
    {
        /// <summary>
        /// The system appears in two forms, the full value set address and the short name; every
        /// code below is tagged with the short form.
        /// </summary>
        public const string FullSystem = "http://hl7.org/fhir/ValueSet/contact-point-system";
        public const string System = "contact-point-system";

        public static readonly Code Phone = new Code("phone", System);
        public static readonly Code Fax = new Code("fax", System);
        public static readonly Code Email = new Code("email", System);
        public static readonly Code Pager = new Code("pager", System);
        public static readonly Code URL = new Code("url", System);
        public static readonly Code SMS = new Code("sms", System);
        public static readonly Code Push = new Code("push", System);
        public static readonly Code Other = new Code("other", System);
    }
}
