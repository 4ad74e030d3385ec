/*
 * Defines validation result codes and info text codes. ValidatioStatus and ValidationStatus both
 * use the system HOPE.ValidationStatus with the same code strings, so a value from either class
 * carries the same system and code; only ValidationStatus adds Duplicate. InfoText names
 * informational texts under its own system.
 */
using System;
using HOPE.Types;

namespace HOPE.Util
{
    /// <summary>
    /// Its members mirror ValidationStatus one for one except Duplicate; renaming or removing any
    /// of them changes what callers of this class can resolve.
    /// </summary>
    [Obsolete("Use ValidationStatus. Spelling error - used by deployed algorithms algo")]
    public static class ValidatioStatus
    {
        public const string System = "HOPE.ValidationStatus";

        public static readonly Code OK = new Code("OK", System);
        public static readonly Code NotPresent = new Code("NotPresent", System);
        public static readonly Code ToLow = new Code("ToLow", System);
        public static readonly Code ToHigh = new Code("ToHigh", System);
        public static readonly Code ToMany = new Code("ToMany", System);
        public static readonly Code ToFew = new Code("ToFew", System);
        public static readonly Code IllegalSyntax = new Code("IllegalSyntax", System);
        public static readonly Code IllegalCode = new Code("IllegalCode", System);
        public static readonly Code IllegalValue = new Code("IllegalValue", System);
        public static readonly Code IllegalChecksum = new Code("IllegalChecksum", System);

        /// <summary>
        /// The code string is lower case, unlike its siblings; keep the exact spelling in both
        /// classes.
        /// </summary>
        public static readonly Code unknown = new Code("unknown", System);
    }

    /// <summary>
    /// Strings here must stay identical to those in ValidatioStatus for results from either class
    /// to remain interchangeable.
    /// </summary>
    public static class ValidationStatus
    {
        public const string System = "HOPE.ValidationStatus";

        public static readonly Code OK = new Code("OK", System);
        public static readonly Code NotPresent = new Code("NotPresent", System);
        public static readonly Code ToLow = new Code("ToLow", System);
        public static readonly Code ToHigh = new Code("ToHigh", System);
        public static readonly Code ToMany = new Code("ToMany", System);
        public static readonly Code ToFew = new Code("ToFew", System);
        public static readonly Code IllegalSyntax = new Code("IllegalSyntax", System);
        public static readonly Code IllegalCode = new Code("IllegalCode", System);
        public static readonly Code IllegalValue = new Code("IllegalValue", System);
        public static readonly Code IllegalChecksum = new Code("IllegalChecksum", System);
        /// <summary>
        /// Only in this class; callers using ValidatioStatus cannot produce this result.
        /// </summary>
        public static readonly Code Duplicate = new Code("Duplicate", System);

        public static readonly Code unknown = new Code("unknown", System);
    }

    /// <summary>
    /// Info text codes live in their own HOPE.InfoText system, separate from validation results,
    /// and each names one piece of informational text.
    /// </summary>
    public static class InfoText
    {
        public const string System = "HOPE.InfoText";
        public static readonly Code ChatInfo = new Code("ChatInfo", System);
        public static readonly Code NoConsentInfo = new Code("NoConsentInfo", System);
        public static readonly Code AnamnesformCompletionInfo = new Code("AnamnesformCompletionInfo", System);
        public static readonly Code FAQInfo = new Code("FAQInfo", System);
        public static readonly Code AboutUsInfo = new Code("AboutUsInfo", System);
        public static readonly Code ContactUsInfo = new Code("ContactUsInfo", System);
        public static readonly Code FreecardFeedbackInfo = new Code("FreecardFeedbackInfo", System);
        public static readonly Code SwishFeedbackInfo = new Code("SwishFeedbackInfo", System);
        public static readonly Code CreditCardFeedbackInfo = new Code("CreditCardFeedbackInfo", System);
    }
}
