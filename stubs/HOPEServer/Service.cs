// Stand-in for the HOPE server: the operations of DigiROPServer.svc, OrganizationServer.svc,
// SiteServer.svc, AuthenticationServer.svc and PatientRegisterServer.svc that DigiROP win and the
// HOPE library call, working on the Store. Operations nothing calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using HOPE.Interfaces;
using HOPE.Types;
using HOPE.Util;

namespace HOPEServer
{
    /// <summary>
    /// One instance serves every endpoint, one call at a time, so the store needs no locks. Calls do not
    /// go through the starting thread's synchronization context (a UI thread may start it in tests).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single,
        UseSynchronizationContext = false, IncludeExceptionDetailInFaults = true)]
    public class HOPEService : IDigiROPServer, IOrganizationServer, ISiteServer, IAuthenticationServer, IPatientRegisterServer
    {
        readonly Store S;

        public HOPEService(Store store) { S = store; }

        static NotSupportedException Unused() => new NotSupportedException("Not called by DigiROP win; the stand-in HOPE server leaves it out.");

        #region Login and session
        public Code[] GetLoginMethods(Context ctx, LoginRole role) => new[] { LoginMethod.Token, LoginMethod.Demo };

        public string VerifyPairingCode(Context ctx, string pairing_code) =>
            pairing_code != null && S.PairingCodes.TryGetValue(pairing_code, out var token) ? token : null;

        public AuthenticationReply LoginByToken(Context ctx, string token) =>
            token != null && S.Tokens.TryGetValue(token, out var user) ? Open(ctx, user, LoginMethod.Token, token)
                : new AuthenticationReply { status = AuthenticationReply.Status.InvCredential };

        public AuthenticationReply DemoLogin(Context ctx) => Open(ctx, S.User, LoginMethod.Demo, null);

        AuthenticationReply Open(Context ctx, Practitioner user, Code method, string token)
        {
            var session = new SessionDescriptor
            {
                sessionId = Guid.NewGuid().ToString(), userRef = user?.ToRef<PractitionerRef>(), userId = user?.identifier,
                role = user != null ? LoginRole.Practitioner : LoginRole.Service, loginMethod = method, account = ctx?.account
            };
            var reply = new AuthenticationReply { status = AuthenticationReply.Status.OK, session = session, sessionKey = Guid.NewGuid().ToString() };
            S.Sessions[session.sessionId] = (reply.sessionKey, token);
            return reply;
        }

        public void Logout(Context ctx, string token)
        {
            S.Sessions.Remove(ctx?.sessionId ?? "");
            if (token == null) return;
            S.Tokens.Remove(token);
            foreach (var code in S.PairingCodes.Where(p => p.Value == token).Select(p => p.Key).ToList()) S.PairingCodes.Remove(code);
        }

        public void Logout(Context ctx) => Logout(ctx, null);

        public bool IsLoggedIn(Context ctx) =>
            ctx?.sessionId != null && S.Sessions.TryGetValue(ctx.sessionId, out var s) && s.Key == ctx.sessionKey;
        #endregion

        #region Users, codes and settings
        public Actor GetUser(Context ctx, ActorRef actor_ref) => S.Practitioners.FirstOrDefault(p => actor_ref?.RefersTo(p) == true);
        public Practitioner LookupPractitioner(Context ctx, PractitionerRef practitioner_ref) => S.Practitioners.FirstOrDefault(p => practitioner_ref?.RefersTo(p) == true);
        public Practitioner LookupPractitionerByIdentifier(Context ctx, Identifier id) => S.Practitioners.FirstOrDefault(p => p.identifier?.value == id?.value);
        public Organization GetOrganizationForPractitioner(Context ctx, PractitionerRef practitioner_ref) => practitioner_ref?.RefersTo(S.User) == true ? S.Organization : null;
        public CodeSystem GetProviders(Context ctx) => S.Providers;
        public CodeSystem GetProviders() => S.Providers;
        public string Ping() => "HOPE stand-in server, time " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public CodeSystem GetCodeSystem(Context ctx, string system) =>
            S.CodeSystems.TryGetValue(system ?? "", out var cs) ? cs : new CodeSystem { name = system, concepts = new CodeableConcept[0] };

        public string LookupSetting(Context ctx, string name) => S.Settings.TryGetValue(name ?? "", out var v) ? v : null;

        /// <summary>Null keeps the program's built-in score and recommendation tables.</summary>
        public ScoreTableItem[] GetScoreTable(Context ctx) => null;
        #endregion

        #region Patients
        /// <summary>Stamps the patient's history with the session's user and the time, as the list's CSV export reads it.</summary>
        public Patient Save(Context ctx, Patient patient)
        {
            var user = S.Sessions.TryGetValue(ctx?.sessionId ?? "", out var s) ? (s.Token == null ? S.User : S.Tokens.TryGetValue(s.Token, out var u) ? u : null) : null;
            patient.history = new ReferencedObject.History { registeredBy = user?.ToRef<PractitionerRef>(), time = DateTime.Now };
            return S.SavePatient(patient).patient;
        }
        public void Remove(Context ctx, PatientRef patient) => S.Patients.Remove(patient?.guid ?? "");
        public ROPPatient Lookup(Context ctx, PatientRef patient) => S.Find(patient?.guid);
        Patient IPatientRegisterServer.Lookup(Context ctx, PatientRef patient) => S.Find(patient?.guid)?.patient;

        public void ImportROPPatient(Context ctx, ROPPatient rop_patient)
        {
            var p = S.SavePatient(rop_patient.patient);
            foreach (var o in rop_patient.observations.ExistingItems()) Store.Upsert(ref p.observations, o);
            foreach (var a in rop_patient.activities.ExistingItems()) Store.Upsert(ref p.activities, a);
        }

        /// <summary>
        /// pattern: part of name or identifier, or the same normalised personal number. status: active,
        /// inactive, undefined (all) or Planned (an activity not started or scheduled). today_only: an
        /// open activity starts today. location: the patient's "Location" extension ("-" or empty: any).
        /// </summary>
        public ROPPatient[] Search(Context ctx, string pattern, PatientRegisterStatus status, bool today_only, Code location, int max_cnt)
        {
            var today = new TimeConverter("", "").ProviderNow.Date;
            bool IsOpen(Activity a) => a.status != Activity.Status.completed && a.status != Activity.Status.cancelled;
            bool Matches(ROPPatient rp)
            {
                var p = rp.patient;
                var texts = new[] { p.name?.given, p.name?.family, p.name?.ToString(), p.identifierDisplay, p.identifier?.value };
                return (string.IsNullOrEmpty(pattern) || texts.Any(t => t?.IndexOf(pattern.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                        || (p.identifier?.value != null && IdentifierUtil.Equals(pattern, p.identifier.value)))
                    && (status == PatientRegisterStatus.undefined
                        || (status == PatientRegisterStatus.active && p.active)
                        || (status == PatientRegisterStatus.inactive && !p.active)
                        || (status == PatientRegisterStatus.Planned && rp.activities.Any(a => a.status == Activity.Status.not_started || a.status == Activity.Status.scheduled)))
                    && (!today_only || rp.activities.Any(a => IsOpen(a) && a.start?.value.Date == today))
                    && (string.IsNullOrEmpty(location?.code) || location.code == "-" || rp.patient.GetExtension(ROPPatient.LocationField) == location.code);
            }
            return S.Patients.Values.Where(Matches).Take(max_cnt).ToArray();
        }

        /// <summary>Swedish personal number rules of IdentifierUtil; unique among the stored patients other than ctx.subject.</summary>
        public ValidateIdentifierResult ValidateIdentifier(Context ctx, Identifier id)
        {
            var r = new ValidateIdentifierResult { major = OperationResult.Major.Error, identifier = id, identifierDisplay = id?.value };
            var format = IdentifierUtil.TryNormalizeSEPnr(id?.value);
            if (Identifier.IsNullOrEmpty(id)) r.minor = ValidateIdentifierResult.EmptyIdentifier;
            else if (!format.IsValid) r.minor = ValidateIdentifierResult.UnknownFormat;
            else if (S.Patients.Values.Any(p => !Ref.GuidEquals(p.patient.guid, ctx?.subject?.guid) && IdentifierUtil.Equals(p.patient.identifier?.value, format.Internal)))
                r.minor = ValidateIdentifierResult.NotUniqueIdentifier;
            else
            {
                r.major = OperationResult.Major.OK;
                r.identifier = new Identifier(format.Internal, id.system) { type = id.type };
                r.identifierDisplay = format.Display;
            }
            return r;
        }

        /// <summary>
        /// A plain stand-in for the server's risk model, not the real one: a logistic curve of risk in
        /// percent that rises as birth weight and gestational age fall, a little higher for boys.
        /// </summary>
        public double CalcPrediction(Context ctx, int bw, Code sex, int total_days)
        {
            double z = -2.0 + 0.5 * (28.0 - total_days / 7.0) + 0.004 * (1000 - bw) + (sex?.code == Gender.male.code ? 0.3 : 0.0);
            return Math.Round(100.0 / (1.0 + Math.Exp(-z)), 1);
        }
        #endregion

        #region Activities and observations of ctx.subject
        public ActivityRef SaveActivity(Context ctx, Activity activity)
        {
            Store.Upsert(ref S.Subject(ctx).activities, activity);
            return activity.ToRef<ActivityRef>();
        }

        public void SetActivityStatus(Context ctx, ActivityRef activity, Activity.Status status) =>
            (S.Subject(ctx).activities.FirstOrDefault(activity.RefersTo) ?? throw new ArgumentException("No activity " + activity.guid)).status = status;

        /// <summary>Links the observation as the activity's outcome; the activity is completed by a final observation.</summary>
        public ObservationRef SaveOutcome(Context ctx, ActivityRef activity, Observation outcome)
        {
            var p = S.Subject(ctx);
            var a = activity == null ? null : p.activities.FirstOrDefault(activity.RefersTo);
            if (a != null)
            {
                outcome.basedOn = new Ref[] { a.ToRef<ActivityRef>() };
                a.outcomeReference = new[] { outcome.ToRef<ObservationRef>() };
                a.status = outcome.status == Observation.Status.final ? Activity.Status.completed : Activity.Status.in_progress;
            }
            Store.Upsert(ref p.observations, outcome);
            return outcome.ToRef<ObservationRef>();
        }

        public void RemoveObservation(Context ctx, ObservationRef outcome)
        {
            var p = S.Subject(ctx);
            p.observations = p.observations.Where(o => !outcome.RefersTo(o)).ToArray();
            foreach (var a in p.activities) a.outcomeReference = a.outcomeReference?.Where(r => !Ref.GuidEquals(r.guid, outcome.guid)).ToArray();
        }

        public void RemoveActivity(Context ctx, ActivityRef activity)
        {
            var p = S.Subject(ctx);
            p.activities = p.activities.Where(a => !activity.RefersTo(a)).ToArray();
        }
        #endregion

        #region SwedROP
        public string GetSwedROPString(Context ctx, PatientRef patient_ref, string birthClinic, string registeringClinic, string[] involvedClinics) =>
            SwedROPXml(S.Find(patient_ref?.guid) ?? throw new ArgumentException("No patient " + patient_ref?.guid), birthClinic, registeringClinic, involvedClinics);

        /// <summary>Records the registration in the store; false for an unknown patient.</summary>
        public bool SendToSwedROP(Context ctx, PatientRef patient_ref, string birthClinic, string registeringClinic, string[] involvedClinics)
        {
            var p = S.Find(patient_ref?.guid);
            if (p == null) return false;
            S.Registrations.Add((p.patient.guid, DateTime.Now, SwedROPXml(p, birthClinic, registeringClinic, involvedClinics)));
            return true;
        }

        static string SwedROPXml(ROPPatient rp, string birthClinic, string registeringClinic, string[] involvedClinics)
        {
            var p = rp.patient;
            IEnumerable<XElement> Observations(string name, IEnumerable<Observation> list) => list.Select(o => new XElement(name,
                new XAttribute("date", o.effective.ToString("yyyy-MM-dd HH:mm")), new XAttribute("status", o.status),
                o.values.ExistingItems().Select(v => new XElement("Value", new XAttribute("code", v.code?.code ?? ""), v.AsCode()?.code ?? v.AsString() ?? ""))));
            return new XElement("SwedROP",
                new XElement("Patient", new XAttribute("id", p.identifier?.value ?? ""), new XAttribute("name", p.name?.ToString() ?? ""),
                    new XAttribute("gender", p.gender?.code ?? ""), new XAttribute("birthDate", p.birthDate?.ToString() ?? ""),
                    p.extension.ExistingItems().Select(e => new XElement("Data", new XAttribute("name", e.name ?? ""), e.value ?? ""))),
                new XElement("BirthClinic", birthClinic ?? ""),
                new XElement("RegisteringClinic", registeringClinic ?? ""),
                new XElement("InvolvedClinics", involvedClinics.ExistingItems().Distinct().Select(c => new XElement("Clinic", c))),
                Observations("Examination", rp.Examinations), Observations("Treatment", rp.Treatments)
            ).ToString(SaveOptions.DisableFormatting);
        }
        #endregion

        #region Operations nothing calls
        string IHOPEServer.Ping() => throw Unused();
        public void SetStatus(Context ctx, PatientRef patient, PatientRegisterStatus status) => throw Unused();
        public string GetPractitionerUrl(Context ctx) => throw Unused();
        public void StoreScreenDump(Context ctx, Attachement image) => throw Unused();
        public ActivityRef TransferPatient(Context ctx, DateTime time, Code new_location) => throw Unused();
        public Practitioner[] GetPractitioners(Context ctx, OrganizationRef searchBase_ref, int levels) => throw Unused();
        public Practitioner[] SearchPractitioners(Context ctx, OrganizationRef searchBase_ref, string searchPattern) => throw Unused();
        public Organization LookupOrganization(Context ctx, OrganizationRef organization_ref) => throw Unused();
        public Organization[] GetOrganizations(Context ctx, OrganizationRef searchBase_ref, int levels) => throw Unused();
        public Commission GetCommission(Context ctx, PractitionerRef practitioner_ref) => throw Unused();
        public Commission[] GetCommissions(Context ctx, PractitionerRef practitioner_ref) => throw Unused();
        public ProviderInfo[] GetProviderInfo() => throw Unused();
        public ProviderInfo[] GetProviderInfoEx(Code clientCode) => throw Unused();
        public void Stop(Context ctx) => throw Unused();
        public void Start(Context ctx) => throw Unused();
        public void ReCycle(Context ctx) => throw Unused();
        public OperationState Status(Context ctx) => throw Unused();
        public void BackupProvider(Context ctx, bool incremental) => throw Unused();
        public string CreatePairingCode(Context issuer_ctx, ActorRef receiver_ref) => throw Unused();
        public PairingCodeStatus GetPairingCodeStatus(Context issuer_ctx, string pairing_code) => throw Unused();
        public void DiscardToken(Context user_ctx, string token) => throw Unused();
        public void DiscardAllTokens(Context ctx, ActorRef another_user_ref) => throw Unused();
        public AuthenticationReply LoginById(Context service_ctx, LoginRole user_role, Identifier id, Code login_method) => throw Unused();
        public SessionDescriptor GetUserSession(Context service_ctx, Context user_ctx) => throw Unused();
        public InitiateLoginReply InitiateLogin(Context service_ctx, LoginRole principal_role, Code login_method, string claim, string user_ip, string callback_url) => throw Unused();
        public AuthenticationReply FinalizeLogin(Context service_ctx, string login_session_id) => throw Unused();
        Patient IPatientRegisterServer.Save(Context ctx, Patient patient) => throw Unused();
        void IPatientRegisterServer.Remove(Context ctx, PatientRef patient) => throw Unused();
        ValidateIdentifierResult IPatientRegisterServer.ValidateIdentifier(Context ctx, Identifier patient_identifier) => throw Unused();
        public Patient[] LookupPatients(Context ctx, PatientRef[] patients) => throw Unused();
        public Patient LookupByIdentifier(Context ctx, Identifier patient_identifier) => throw Unused();
        public PatientRef RefreshReference(Context ctx, PatientRef patient_ref) => throw Unused();
        public PatientRef[] RefreshReferences(Context ctx, PatientRef[] patient_refs) => throw Unused();
        public Patient[] Search(Context ctx, string subject_id, string family, string given, string any_field, PatientRegisterStatus status, int max_cnt) => throw Unused();
        public Patient[] Search2(Context ctx, PatientFilter filter, SortDescriptor[] sort_by, int max_cnt, int start_idx) => throw Unused();
        public string ResolveUrl(Context ctx, string url) => throw Unused();
        public string GetExtension(Context ctx, Ref obj_ref, string key) => throw Unused();
        public NameValuePair[] GetExtensions(Context ctx, Ref obj_ref, string key_prefix) => throw Unused();
        public void SetExtension(Context ctx, Ref obj_ref, string key, string value) => throw Unused();
        public void AddAnnotation(Context ctx, Ref obj_ref, Annotation note) => throw Unused();
        #endregion
    }
}
