/*
 * Defines the login method codes as read-only Code values that all carry the HOPE.LoginMethod
 * system.
 */
using System;
using HOPE.Types;

namespace HOPE.Util
{
    /// <summary>
    /// Login method codes.
    /// </summary>
    public static class LoginMethod
    {
        public const string System = "HOPE.LoginMethod";
        public static readonly Code Token = new Code("Token", System);
        public static readonly Code TokenEx = new Code("TokenEx", System);

        [Obsolete("Use SITHSE or SITHSA. For backward compatibillity should be same as SITHSE, NetId Enterprise")]
        public static readonly Code SITHS = new Code("SITHS", System);
        /// <summary>
        /// SITHSE and SITHSA are distinct codes; stored SITHS values are meant to be handled like
        /// SITHSE, so code checking for SITHSE should also accept SITHS.
        /// </summary>
        public static readonly Code SITHSE = new Code("SITHSE", System);
        public static readonly Code SITHSA = new Code("SITHSA", System);
        public static readonly Code BankId = new Code("BankId", System);
        public static readonly Code Psw = new Code("Psw", System);
        public static readonly Code Demo = new Code("Demo", System);
        public static readonly Code InProcess = new Code("InProcess", System);
        public static readonly Code Service = new Code("Service", System);
    }
}
