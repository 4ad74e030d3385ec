/*
 * Holds common MIME types as Code values in the MIME system, with the media type string as the
 * code.
 */
using HOPE.Types;

namespace HOPE.Util
{
    public static class MIME
    {
        // Message Instance Types
        public const string System = "MIME";

        public static readonly Code Text = new Code("text/plain", System);
        public static readonly Code Xml = new Code("text/xml", System);
        public static readonly Code Pdf = new Code("application/pdf", System); 
        public static readonly Code Zip = new Code("application/zip", System); 
        public static readonly Code Png = new Code("image/png", System); 
        public static readonly Code Jpeg = new Code("image/jpeg", System);
    }
}
