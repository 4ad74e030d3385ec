/*
 * Defines e-form code constants and an older hierarchy test. Unlike the other code classes, these
 * Code instances are built without the System constant.
 */
using System;
using HOPE.Types;

namespace HOPE.Util
{
    public static class EFormCodes
    {
        public const string System = "HOPE.EFormCodes";

        public static readonly Code Score = new Code("score");
        public static readonly Code Consent = new Code("consent");
        public static readonly Code Agreement = new Code("agreement");
        public static readonly Code Effective = new Code(".effective");

        public static readonly Code Yes = new Code("Yes");
        public static readonly Code No = new Code("No");
        public static readonly Code Undefined = new Code("Undefined");
        public static readonly Code Incomplete = new Code("Incomplete");

        /// <summary>
        /// Tests dotted descendants, ignoring case: parent "consent" with child "Consent.given"
        /// returns true, child "consent" itself returns false, and a null on either side returns
        /// false.
        /// </summary>
        [Obsolete("Use Code.IsA")]
        public static bool IsA(Code child, Code parent)
        {
            bool result = false;
            String c = child == null ? null : child.code;
            String p = parent == null ? null : parent.code;
            if (c != null && p != null) result = c.StartsWith(p + ".", StringComparison.InvariantCultureIgnoreCase);
            return result;
        }
    }
}
