using System;
using HOPE.Types;

namespace HOPE.Util
{
    /// <summary>
    /// Login method codes. Each literal repeats System, so a rename must change both.
    /// </summary>
    public static class LoginMethod
    {
        public const string System = "HOPE.LoginMethod";
        public static readonly Code Token = new Code("Token", "HOPE.LoginMethod");
        public static readonly Code TokenEx = new Code("TokenEx", "HOPE.LoginMethod");

        /// <summary>
        /// Kept so older callers still compile. Its code string "SITHS" differs from SITHSE's, so
        /// code comparison alone does not treat them as the same.
        /// </summary>
        [Obsolete("Use SITHSE or SITHSA. For backward compatibillity should be same as SITHSE, NetId Enterprise")]
        public static readonly Code SITHS = new Code("SITHS", "HOPE.LoginMethod");
        public static readonly Code SITHSE = new Code("SITHSE", "HOPE.LoginMethod");
        public static readonly Code SITHSA = new Code("SITHSA", "HOPE.LoginMethod");
        public static readonly Code BankId = new Code("BankId", "HOPE.LoginMethod");
        public static readonly Code Psw = new Code("Psw", "HOPE.LoginMethod");
        public static readonly Code Demo = new Code("Demo", "HOPE.LoginMethod");
        public static readonly Code InProcess = new Code("InProcess", "HOPE.LoginMethod");
        public static readonly Code Service = new Code("Service", "HOPE.LoginMethod");
    }
}
