/*
 * Defines shared code lists as static classes. Each Code pairs a value with a short system name
 * held in that class's System constant. IdentitySystem is the exception: it keeps identifier-type
 * OIDs as plain strings. LOINC, UCUM, Gender and Relatedperson also keep a FullSystem URI next to
 * the short name, but the Codes shown are built with the short name only.
 */
using System;
using HOPE.Types;

namespace HOPE.Util
{
    public static class IdentitySystem
    {
        /// <summary>
        /// Short system name for the identifier types below; those OID values are plain strings,
        /// not Code objects.
        /// </summary>
        public const string System = "identity-system";

        /// <summary>
        /// Typiskt oid-värde för personnummer i Sverige
        /// Value = "1.2.752.129.2.1.3.1"
        /// </summary>
        public static readonly string sv_personal_number = "1.2.752.129.2.1.3.1";

        /// <summary>
        /// Typiskt oid-värde för samordningsnummer i Sverige
        /// Value = "1.2.752.129.2.1.3.3"
        /// </summary>
        public static readonly string sv_samordningsnummer = "1.2.752.129.2.1.3.3";

        /// <summary>
        /// Typiskt oid-värde för reservnummer i Sverige
        /// Value = "1.2.752.74.9.1"
        /// </summary>
        public static readonly string sv_nationell_reservidentitet = "1.2.752.74.9.1";

        /// <summary>
        /// HSA-ID
        /// Value = "1.2.752.129.2.1.4.1"
        /// </summary>
        public static readonly string HSA_ID = "1.2.752.129.2.1.4.1";

        /// <summary>
        /// NPL-ID
        /// Value = "1.2.752.129.2.1.5.1"
        /// </summary>
        public static readonly string NPL_ID = "1.2.752.129.2.1.5.1";

        /// <summary>
        /// NPL_PACK_ID
        /// Value = "1.2.752.129.2.1.5.2"
        /// </summary>
        public static readonly string NPL_PACK_ID = "1.2.752.129.2.1.5.2";

    }


    /// <summary>
    /// Client application codes, all in the HOPE.ClientCodes system.
    /// </summary>
    public static class ClientCodes
    {
        public const string System = "HOPE.ClientCodes";

        public static readonly Code mh_app = new Code("MH.APP", System);

        public static readonly Code mh_webapp = new Code("MH.WEBAPP", System);

        public static readonly Code core_app = new Code("CORE.APP", System);

        public static readonly Code core_webbapp = new Code("CORE.WEBAPP", System);

        public static readonly Code pract_app = new Code("PRACT.APP", System);

        public static readonly Code master_app = new Code("MASTER.APP", System);

        /// <summary>
        /// all uses the text "*" and none uses "None", so they are two distinct codes; nothing
        /// shown here gives "*" wildcard meaning in this system.
        /// </summary>
        public static readonly Code all = new Code("*", System);

        public static readonly Code none = new Code("None", System);


    }

    public static class LanguageCodes
    {
        /// <summary>
        /// The Codes carry this short name, not the BCP 47 reference noted beside sv.
        /// </summary>
        public const string System = "language-codes";

        public static readonly Code sv = new Code("sv", System); // "http://tools.ietf.org/html/bcp47"

        public static readonly Code en = new Code("en", System);
    }


    /// <summary>
    /// Category codes for observations; each entry's summary describes its scope.
    /// </summary>
    public static class ObservationCategory
    {
        public const string System = "observation-category";

        /// <summary>
        /// Alcohol, drugs, nicotine, sexual behavior
        /// </summary>
        public static readonly Code social_history = new Code("social-history", System);

        /// <summary>
        /// Vital signs such as blood pressure, body temperature, body height, body weight
        /// </summary>
        public static readonly Code vital_signs = new Code("vital-signs", System);

        /// <summary>
        /// Imaging, such as X-Ray, CT, MRT, PTE, safnning
        /// </summary>
        public static readonly Code imaging = new Code("imaging", System);

        /// <summary>
        /// Laboratory observations
        /// </summary>
        public static readonly Code laboratory = new Code("laboratory", System);

        /// <summary>
        /// Procedures, such as biopsy
        /// </summary>
        public static readonly Code procedure = new Code("procedure", System);

        /// <summary>
        /// Questionnaires/Surveys
        /// </summary>
        public static readonly Code survey = new Code("survey", System);

        /// <summary>
        /// Physical examination, such as blood pressure, temperature, height
        /// </summary>
        public static readonly Code exam = new Code("exam", System);

        /// <summary>
        /// Therapy observations
        /// </summary>
        public static readonly Code therapy = new Code("therapy", System);

        /// <summary>
        /// Consentional observations
        /// </summary>
        public static readonly Code consent = new Code("consent", System);

        /// <summary>
        /// Agreement observations
        /// </summary>
        public static readonly Code agreement = new Code("agreement", System);

        /// <summary>
        /// Diagnostic observations
        /// </summary>
        public static readonly Code diagnosis = new Code("diagnosis", System);

        /// <summary>
        /// Drug observations
        /// </summary>
        public static readonly Code drugs = new Code("drugs", System);

        /// <summary>
        /// Temporal observations (not persisted)
        /// </summary>
        public static readonly Code transient = new Code("transient", System);

    }

    /// <summary>
    /// LOINC observation codes; the Codes use the short System, and FullSystem holds the URI form.
    /// </summary>
    public static class LOINC
    {
        public const string FullSystem = "http://loinc.org";
        public const string System = "loinc";

        #region  Vital Signs

        public static readonly Code Respiratory_rate = new Code("9279-1", System);
        public static readonly Code Heart_rate = new Code("8867-4", System);
        public static readonly Code Body_temperature = new Code("8310-5", System);
        /// <summary>
        /// Obsolete entries still hold their codes, so existing data keeps resolving; references
        /// draw a warning that names the replacement member.
        /// </summary>
        [Obsolete("Use Body_height_Measured")]
        public static readonly Code Body_height = new Code("8302-2", System);
        public static readonly Code Body_height_Measured = new Code("3137-7", System);

        public static readonly Code Weighing_device_panel = new Code("43143-7", System);

        [Obsolete("Use Body_weight_Measured")]
        public static readonly Code Body_weight = new Code("29463-7", System);
        public static readonly Code Body_weight_Measured = new Code("3141-9", System);

        public static readonly Code Body_mass_index = new Code("39156-5", System);
        public static readonly Code Body_fat_percentage = new Code("41982-0", System);

        public static readonly Code Blood_pressure_systolic_and_diastolic = new Code("55284-4", System);

        /// <summary>
        /// Superseded by the combined systolic/diastolic panel code 55284-4 above.
        /// </summary>
        [Obsolete("Use Blood_pressure_systolic_and_diastolic")]
        public static readonly Code Blood_pressure = new Code("85354-9", System);
        public static readonly Code Blood_pressure_systolic = new Code("8480-6", System);
        public static readonly Code Blood_pressure_diastolic = new Code("8462-4", System);

        public static readonly Code Spirometry = new Code("81459-0", System);
        public static readonly Code Spirometry_FEV1 = new Code("20150-9", System);
        public static readonly Code Spirometry_FVC = new Code("19868-9", System);
        public static readonly Code Spirometry_PEF = new Code("19935-6", System);

        public static readonly Code Pedometer = new Code("55413-9", System);
        public static readonly Code Pedometer_steps = new Code("55423-8", System);
        public static readonly Code Pedometer_distance = new Code("55430-3", System);

        #endregion

    }

    /// <summary>
    /// Unit codes; Percent has the same text and system as OxygenUnitCode.Percent but is a separate
    /// object.
    /// </summary>
    public static class UCUM
    {
        public const string FullSystem = "http://unitsofmeasure.org";
        public const string System = "ucum";

        public static readonly Code mmHg = new Code("mm[Hg]", System);

        public static readonly Code Liter = new Code("L", System);
        public static readonly Code LiterPerSecond = new Code("L/s", System);

        public static readonly Code KiloGram = new Code("kg", System);

        public static readonly Code Percent = new Code("%", System);
        public static readonly Code KiloGramPerSquareMeter = new Code("kg/m2", System);

        public static readonly Code Steps = new Code("steps", System);
        public static readonly Code Kilometer = new Code("km", System);

        public static readonly Code MilliLiter = new Code("mL", System);
    }

    // https://www.hl7.org/fhir/dstu2/valueset-administrative-gender(v3-administrativegender).html
    public static class Gender
    {
        /// <summary>
        /// The Codes below use the short System; FullSystem is the URI form of the same value set.
        /// </summary>
        public const string FullSystem = "http://hl7.org/fhir/administrative-gender";
        public const string System = "administrative-gender";

        public static readonly Code male = new Code("male", System);
        public static readonly Code female = new Code("female", System);

        /// <summary>
        /// Not male or female
        /// </summary>
        public static readonly Code other = new Code("other", System);

        public static readonly Code unknown = new Code("unknown", System);

    }


    /// <summary>
    /// Relationship types for related persons; only parent and child are defined here.
    /// </summary>
    public static class Relatedperson
    {
        public const string FullSystem = "http://hl7.org/fhir/ValueSet/relatedperson-relationshiptype";
        public const string System = "relatedperson-relationshiptype";

        public static readonly Code Parent = new Code("PRN", System);
        public static readonly Code Child = new Code("CHILD", System);
    }
}
