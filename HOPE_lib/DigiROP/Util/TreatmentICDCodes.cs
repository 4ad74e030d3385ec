/*
 * Groups compile-time string constants: the ICD10 code system name and four fixed treatment codes
 * within it.
 */
namespace DigiROP.Util
{
    public static class TreatmentICDCodes
    {
        public const string System = "ICD10";

        public const string ckc12 = "CKC12";

        public const string ckd05 = "CKD05";

        public const string right = "ZXA00";

        public const string left = "ZXA05";
    }

}
