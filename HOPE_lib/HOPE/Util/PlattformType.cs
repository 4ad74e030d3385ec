/*
 * Holds the device platform codes for Android and iOS in the HOPE.PlattformType system.
 */
using HOPE.Types;

namespace HOPE.Util
{
    public static class PlattformType
    {
        public const string System = "HOPE.PlattformType";
        public static readonly Code Android = new Code("Android", System);
        public static readonly Code IOS = new Code("IOS", System);
    }
}
