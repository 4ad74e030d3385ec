using HOPE.Types;

namespace HOPE.Util
{
    /// <summary>
    /// Contact channel codes. Each code repeats the short System name as a literal, so a rename
    /// must change both.
    /// </summary>
    public static class ContactPointSystem
    {
        /// <summary>
        /// Full value set URI. The codes carry only the short System name below.
        /// </summary>
        public const string FullSystem = "http://hl7.org/fhir/ValueSet/contact-point-system";
        public const string System = "contact-point-system";

        public static readonly Code Phone = new Code("phone", "contact-point-system");
        public static readonly Code Fax = new Code("fax", "contact-point-system");
        public static readonly Code Email = new Code("email", "contact-point-system");
        public static readonly Code Pager = new Code("pager", "contact-point-system");
        public static readonly Code URL = new Code("url", "contact-point-system");
        public static readonly Code SMS = new Code("sms", "contact-point-system");
        public static readonly Code Push = new Code("push", "contact-point-system");
        public static readonly Code Other = new Code("other", "contact-point-system");
    }
}
