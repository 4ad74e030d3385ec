/*
 * Holds the unit-of-time codes, tagged with the short units-of-time system, and converts them to
 * seconds.
 */
using HOPE.Types;

namespace HOPE.Util
{
    public static class UnitsOfTime
    {
        // See https://www.hl7.org/fhir/valueset-units-of-time.html
        public const string FullSystem = "http://hl7.org/fhir/ValueSet/units-of-time";
        public const string System = "units-of-time";

        public static readonly Code Second = new Code("s", System);
        public static readonly Code Minute = new Code("min", System);
        public static readonly Code Hour = new Code("h", System);
        public static readonly Code Day = new Code("d", System);
        public static readonly Code Week = new Code("wk", System);
        public static readonly Code Month = new Code("mo", System);
        public static readonly Code Year = new Code("a", System);

        /// <summary>
        /// Months count as 30 days (2592000 s) and years as 365 days (31536000 s), with no calendar
        /// adjustment; any other code gives -1, so check the result before using it as a
        /// multiplier.
        /// </summary>
        public static int ToSeconds(Code code)
        {
            if (code == Second) return 1;
            else if (code == Minute) return 60;
            else if (code == Hour) return 3600;
            else if (code == Day) return 86400;
            else if (code == Week) return 604800;
            else if (code == Month) return 2592000;
            else if (code == Year) return 31536000;
            else return -1;
        }

    }
}
