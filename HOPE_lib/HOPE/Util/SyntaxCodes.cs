/*
 * Names the syntax identifiers a value can be checked against and compares them.
 */
using System;

namespace HOPE.Util
{
    public class SyntaxCodes
    {
        public const string DateTimeSyntax = "DateTime";
        public const string DateSyntax = "Date";
        public const string TimeSyntax = "Time";
        public const string PersonnummerSyntax = "Personnummer"; // Swedish personnummer
        public const string YearSyntax = "Year";
        public const string IntSyntax = "Int";
        public const string PhoneSyntax = "Phone";
        public const string NumericSyntax = "Numeric";
        public const string EmailSyntax = "Email";
        public const string PatientIdSyntax = "PatientId"; // Syntax for a unique patient id. (Patient.id.value). 
        // (ATTENTION: Not a swedish personal number!)
        public const string UniquePatientIdSyntax = "UniquePatientId";

        /// <summary>
        /// Compares ignoring case under the current culture, so "date" matches DateSyntax; two
        /// nulls match, while null against any string does not.
        /// </summary>
        public static Boolean IsSyntax(String syntax, String template_syntax)
        {
            return String.Compare(syntax, template_syntax, true) == 0;
        }
    }
}
