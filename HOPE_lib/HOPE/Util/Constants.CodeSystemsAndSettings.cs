/*
 * Holds the string keys that name code systems and settings, so callers refer to them by constant.
 * Each value is the key itself, so changing one changes what gets looked up, and some values are
 * prefixes that take an appended suffix. Some constants share a value, and some member names
 * appear in both classes. Match on the value and qualify names with their class.
 */
namespace HOPE.Util
{
    /// <summary>
    /// Listing of code systems
    /// </summary>
    public static class CodeSystemName
    {
        /// <summary>
        /// Names mix lower-case hyphenated forms with dotted names starting with HOPE., and each
        /// value must be used exactly as written.
        /// </summary>
        public const string ActivityType = "activity-type";
        public const string Gender = "administrative-gender";
        public const string ActivityStatus = "care-plan-activity-status";
        /// <summary>
        /// Obsolete without the error flag, so using it only raises a compiler warning.
        /// </summary>
        [System.Obsolete("Under construction")]
        public const string CarePlanStatus = "care-plan-status";
        public const string HOPEActivityType = "HOPE.ActivityType";
        public const string Index = "index";
        public const string Issues = "issues";
        public const string KSH97 = "KSH97";
        public const string IdentitySystem = "identity-system";
        public const string LanguageCode = "language-codes";
        public const string ObservationCategories = "observation-category";
        public const string ObservationStatus = "observation-status";
        public const string ObservationCodes = "observation-vitalsignresult";
        public const string PatientRegisterStatus = "PatientRegisterStatus";
        public const string UCUM = "ucum";
        public const string UnitsOfTime = "units-of-time";
        public const string ContactPointSystem = "contact-point-system";
        public const string LOINC = "loinc";
        public const string RelatedpersonType = "relatedperson-relationshiptype";
        public const string PlattformType = "HOPE.PlattformType";
        /// <summary>
        /// Same value as SettingCodes.HOPELanguage, so both constants name the same key.
        /// </summary>
        public const string Language = "HOPE.Language";
        public const string LoginMethod = "HOPE.LoginMethod";
        public const string MIME = "MIME";
        public const string EFormCodes = "HOPE.EFormCodes";
        public const string Provider = "HOPE.Provider";
        public const string PatientGroup = "HOPE.PatientGroup";
        public const string PayExRef = "HOPE.PayExRef.";    // The last "." makes it possible to export more fields with the same prefix, ex. "PayExRef.Identity".
        public const string ValidatioStatus = "HOPE.ValidationStatus";
        public const string Location = "HOPE.Location";
        public const string InfoText = "HOPE.InfoText";
        public const string Voucher = "HOPE.Voucher";
        /// <summary>
        /// This value is also the start of DownloadActivity and DownloadPatient, so a prefix match
        /// on it matches those two as well.
        /// </summary>
        public const string Download = "HOPE.Download";
        public const string DownloadActivity = "HOPE.Download.Activity";
        public const string DownloadPatient = "HOPE.Download.Patient";
        /// <summary>
        /// One extension code system for each kind of record: activity, activity plan, patient and
        /// observation.
        /// </summary>
        public const string ActivityExtensions = "HOPE.Extension.Activity";
        public const string ActivityPlanExtensions = "HOPE.Extension.ActivityPlan";
        public const string PatientExtensions = "HOPE.Extension.Patient";
        public const string ObservationExtensions = "HOPE.Extension.Observation";
        /// <summary>
        /// Button-text keys come in two groups, HOPE.Activities and HOPE.EFormActivities. Perform
        /// has a key in each group, Cancel and Retake are only in the first, and Unlock and
        /// Withdraw are only in the second.
        /// </summary>
        public const string PerformButtonText = "HOPE.Activities.PerformButtonText";
        public const string PerformEFormButtonText = "HOPE.EFormActivities.PerformButtonText";
        public const string CancelButtonText = "HOPE.Activities.CancelButtonText";
        public const string RetakeButtonText = "HOPE.Activities.RetakeButtonText";
        public const string UnlockButtonText = "HOPE.EFormActivities.UnlockButtonText";
        public const string WithdrawButtonText = "HOPE.EFormActivities.WithdrawButtonText";
        public const string SystemText = "HOPE.SystemText";
        public const string ClientCodes = "HOPE.ClientCodes";
        public const string DefaultEForm = "HOPE.DefaultEForm";
    }

    /// <summary>
    /// Keys of configurable settings, grouped by the feature they configure. Each value is the key
    /// text rather than the setting's value, except SETTimeZoneId_val, which holds a value.
    /// </summary>
    public static class SettingCodes
    {
        public const string ProviderDisplayName = "ProviderDisplayName";
        public const string TermsAndConditions = "TermsAndConditions";
        public const string PractitionerLoginMethods = "PractitionerLoginMethods";
        public const string PatientLoginMethods = "PatientLoginMethods";
        public const string PatientWebLoginMethods = "PatientWebLoginMethods";
        public const string DemoPractitioner = "DemoPractitioner";

        /// <summary>
        /// Pairing-code lifetimes are split by login role. The token lifetimes below are split both
        /// by role and by whether the token came from a pairing code.
        /// </summary>
        public const string PatientPairingCodeLifeTime = "PatientPairingCodeLifeTime";
        public const string PractitionerPairingCodeLifeTime = "PractitionerPairingCodeLifeTime";

        public const string PatientTokenLifeTime = "PatientTokenLifeTime";
        public const string PractitionerTokenLifeTime = "PractitionerTokenLifeTime";
        public const string PatientPairingCodeTokenLifeTime = "PatientPairingCodeTokenLifeTime";
        public const string PractitionerPairingCodeTokenLifeTime = "PractitionerPairingCodeTokenLifeTime";
        /// <summary>
        /// Has the same value as Practitioner_MaxActivityCount below, so both names refer to one
        /// setting.
        /// </summary>
        public const string PractitionerMaxActivityCount = "Practitioner.MaxActivityCount";

        public const string Practitioner_SessionTimeout = "Practitioner.SessionTimeout";
        public const string FirstTimeVisit = "FirstTimeVisit";
        public const string Practitioner_PatientView = "Practitioner.PatientView";
        public const string Practitioner_MaxActivityCount = "Practitioner.MaxActivityCount";
        public const string Practitioner_ActivityFilterTimespan = "Practitioner.ActivityFilterTimespan";
        public const string Automation_PatientCarePlan = "Automation.PatientCarePlan";
        public const string PatientIdFormat = "PatientIdFormat";

        // Chat
        public const string ChatEnabled = "ChatEnabled";
        public const string PatientInitiateChat = "PatientInitiateChat";
        public const string ShowProviderFor = "ShowProviderFor";
        public const string ShowProvider = "ShowProvider";
        /// <summary>
        /// The value has the same spelling as the name, so the stored setting key must match it
        /// exactly.
        /// </summary>
        public const string MulipleChatThreads = "MulipleChatThreads";
        public const string PatientSelfRegistrationEnabled = "PatientSelfRegistrationEnabled";
        public const string UpdateConsentEnabled = "UpdateConsentEnabled";

        public const string PushNotificationAppId = "PushNotificationAppId";
        public const string PushNotificationApiKey = "PushNotificationApiKey";

        // SITHS login
        public const string SITHSBaseUrl = "SITHSBaseUrl";
        public const string SITHSApiKey = "SITHSApiKey";
        public const string SITHSServiceKey = "SITHSServiceKey";

        // PayEx e-commerce
        public const string PayEx_ConnectionKey = "PayEx.ConnectionKey";

        // BankID e-identification
        public const string BankId_ConnectionKey = "BankId.ConnectionKey";

        // SwedROP e-ROP integration
        public const string SwedROP_URL = "digirop.SwedROP.URL";
        /// <summary>
        /// This key and the other SwedROP and RetCam keys here start with lower-case digirop.,
        /// while the DigiROP internal keys further down use DigiROP. Ordinal string comparison, the
        /// .NET default, treats these as different prefixes.
        /// </summary>
        public const string SwedROP_CertIssuer = "digirop.SwedROP.CertIssuer";
        public const string DigiROP_HelpURL = "digirop.HelpURL";

        public const string RetCamViewURL = "digirop.RetCam.ViewURL";

        public const string RetCamBlankPatientId = "digirop.RetCam.BlankPatientId";

        // Notification settings
        public const string PatientNotification = "PatientNotification";
        /// <summary>
        /// The attribute points callers to PatientNotificationMethods_Available, which pairs with a
        /// .Default key. It raises only a warning, not an error.
        /// </summary>
        [System.Obsolete("Use PatientNotificationMethods_Available")]
        public const string PatientNotificationMethods = "PatientNotificationMethods";
        public const string PatientNotificationMethods_Available = "PatientNotificationMethods.Available";
        public const string PatientNotificationMethods_Default = "PatientNotificationMethods.Default";
        public const string Email_From = "Email.From";
        public const string Email_FromDisplay = "Email.FromDisplay";
        public const string Email_ConnectionKey = "Email.ConnectionKey";
        public const string Email_DefaultTemplate = "Email.DefaultTemplate";
        public const string SMSFrom = "SMSFrom";
        public const string SMS_ConnectionKey = "SMS.ConnectionKey";
        public const string TemplateOnFile = "Templates.OnFile";

        /// <summary>
        /// Only a prefix, ending in a dot like CodeSystemName.PayExRef, so a full key needs a
        /// suffix appended.
        /// </summary>
        public const string IconPrefix = "Icon.";

        public const string InternalTimeZoneId = "InternalTimeZoneId";
        public const string ProviderTimeZoneId = "ProviderTimeZoneId";
        /// <summary>
        /// Not a key but a value: a Windows time zone ID, the form
        /// TimeZoneInfo.FindSystemTimeZoneById accepts on Windows.
        /// </summary>
        public const string SETTimeZoneId_val = "W. Europe Standard Time";

        public const string HOPELanguage = "HOPE.Language";
        public const string AllowSystemVariables = "AllowSystemVariables";
        /// <summary>
        /// Colors are numbered (Color.1 primary, Color.2 secondary), while logos use .large and
        /// .small suffixes.
        /// </summary>
        public const string PrimaryColor = "Color.1";
        public const string SecondaryColor = "Color.2";
        public const string LargeLogo = "Logo.large";
        public const string SmallLogo = "Logo.small";

        /// <summary>
        /// Shares its member name, but not its value, with CodeSystemName.Provider (HOPE.Provider),
        /// so qualify it with the class. This group uses a lower-case hope. prefix.
        /// </summary>
        public const string Provider = "hope.Account";
        public const string ServiceToken = "hope.ServiceToken";
        public const string UrlRoot = "hope.UrlRoot";

        // DigiROP internal
        public const string SwedROP_LogInstanceName = "DigiROP.SwedROP.LogInstanceName";

        public const string SwedROP_PractitionerUrl = "DigiROP.SwedROP.PractitionerUrl";
    }
}
