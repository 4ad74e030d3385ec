/*
 * Wraps an IDigiROPServer and an IOrganizationServer, and passes each call a Context built fresh
 * from the client's account, session, language and current patient. LoginByToken and DemoLogin
 * store the server's AuthenticationReply through SetSession, and the session id, key, user
 * reference and login status are all read from that reply. The current patient sits in a handle.
 * Save, activity, outcome and removal calls mark that handle touched, so its next read reloads the
 * patient from the server. The constructor registers the client as the static Instance, which Init
 * and the patient handle's reload depend on, so a client must be constructed before either is
 * used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALTANO;
using HOPE.Interfaces;
using HOPE.Types;
using HOPE.Util;


namespace DigiROP.Util
{
    /// this class encapsulates the client side interface to the HOPE server and formats robustly the data received from the server
    /// the calls are blocked while the server responds
    public class DigiROPClient
    {
        public const string ROPExaminationTitle = "ROP Examination";
        public const string ROPTreatmentTitle = "ROP Treatment";
        protected const string ServerName = "ROP";

        /// <summary>
        /// Each constructor overwrites this with the newest client. Init and ROPPatientHdl.Reload
        /// go through it rather than through a particular object.
        /// </summary>
        public static DigiROPClient Instance;
        protected IDigiROPServer m_server;
        public IOrganizationServer OrganizationServer;
        protected AuthenticationReply m_authenticationReply;

        public string Account { get; set; }
        public string ProviderName { get; protected set; }
        public ROPPatientHdl CurrentPatientHdl { get; protected set; }
        public Patient Subject { get { return CurrentPatient?.patient; } }
        public ROPPatient CurrentPatient { get { return CurrentPatientHdl?.Obj; } }
        public string SessionId { get { return Session.sessionId; } }
        public string SessionKey { get { return m_authenticationReply?.sessionKey; } }
        /// <summary>
        /// Cleared by every SetSession and then filled from the logged-in user's "HOPE.Location"
        /// extension.
        /// </summary>
        public Code LocationCode = null;
        public HOPEClientConfig Config { get; protected set; }

        protected CodeSystem m_genderCodes = null;
        protected CodeSystem m_diagnosisCodes = null;
        protected CodeSystem m_locationCodes = null;
        public TimeConverter TimeConverter = new TimeConverter("", "");

        public SessionDescriptor Session { get { return m_authenticationReply?.session; } }
        public ActorRef UserRef { get { return Session?.userRef; } }
        /// <summary>
        /// With no reply yet, the status reads as Other.
        /// </summary>
        public AuthenticationReply.Status AuthenticationStatus { get { return m_authenticationReply != null ? m_authenticationReply.status : AuthenticationReply.Status.Other; } }
        /// <summary>
        /// True only when the stored reply's status is OK. A stored reply with any other status, or
        /// no reply, reads false.
        /// </summary>
        public bool IsLoggedIn { get { return AuthenticationStatus == AuthenticationReply.Status.OK; } }
        public string SourceName
        { get; set; } = "";
        public string Token { get; set; } = "";
        public bool HasToken { get { return !String.IsNullOrEmpty(Token); } }
        public string TokenFile { get; set; } = "";
        public bool TestMode { get { return Config.BoolValue("hope.TestMode", false); } }
        public DateTime ProviderNow { get { return TimeConverter.ProviderNow; } }

        public Code Language { get; protected set; } = new Code("en");

        /// <summary>
        /// A new Context is built on every read, so changes to the account, patient, session or
        /// language show in the next server call. Callers such as Ctx can alter the returned object
        /// without affecting anyone else.
        /// </summary>
        public Context CurrentCtx
        {
            get
            {
                Context s = new Context();
                s.account = Account;
                // ObjRef reads the handle's stored object directly, so building a context never
                // triggers a reload. With no current patient the subject is null.
                s.subject = CurrentPatientHdl?.ObjRef();
                s.sessionId = Session?.sessionId;
                s.sessionKey = SessionKey;
                s.language = Language;
                s.timezone = TimeSpan.FromHours(100);
                return s;
            }
        }

        /// <summary>
        /// Fetches one score table and gives it to both algorithms. Any exception is ignored, so a
        /// failed fetch means neither TrySetTable call runs.
        /// </summary>
        public void Init()
        {
            try
            {
                ScoreTableItem[] tbl = Instance.m_server.GetScoreTable(CurrentCtx);
                ROPScoreAlgorithm.TrySetTable(tbl);
                DigiROPActionAlgorithm.TrySetTable(tbl);
            }
            catch (Exception ) { }
        }

        /// <summary>
        /// Same as CurrentCtx except the subject is the given patient, so p and p.patient must be
        /// non-null.
        /// </summary>
        public Context Ctx(ROPPatient  p)
        {
            Context r = CurrentCtx;
            r.subject = p.patient.ToRef<PatientRef>();
            return r;
        }

        /// <summary>
        /// Returns the previous handle, which may be null, so the caller can restore it later.
        /// </summary>
        public ROPPatientHdl SetCurrentPatientHdl(ROPPatientHdl p)
        {
            ROPPatientHdl res = CurrentPatientHdl;
            CurrentPatientHdl = p;
            return res;
        }

        /// <summary>
        /// The handle's setter clears its dirty flag, so the object set here is returned without a
        /// reload. A current handle must already be set.
        /// </summary>
        public void SetCurrentPatientObj(ROPPatient p)
        {
            CurrentPatientHdl.Obj = p;
        }

        /// <summary>
        /// Account starts as the configured provider. Language is set to English until changed.
        /// </summary>
        public DigiROPClient(IDigiROPServer server, IOrganizationServer orgServer, HOPEClientConfig config)
        {
            m_server = server;
            this.OrganizationServer = orgServer;
            Config = config;
            Language = LanguageCodes.en;
            Account = config.Provider;
            Instance = this;
        }

        /// <summary>
        /// Fetched once on first read, using the context of that moment. A null reply is not
        /// cached, so the next read asks again.
        /// </summary>
        public CodeSystem GenderCodes
        {
            get
            {
                if (m_genderCodes == null)
                    m_genderCodes = m_server.GetCodeSystem(CurrentCtx, "administrative-gender");
                return m_genderCodes;
            }
        }

        public CodeSystem DiagosisCodes
        {
            get
            {
                if (m_diagnosisCodes == null)
                    m_diagnosisCodes = m_server.GetCodeSystem(CurrentCtx, "issues");
                return m_diagnosisCodes;
            }
        }

        public CodeSystem LocationCodes
        {
            get
            {
                if (m_locationCodes == null)
                    m_locationCodes = m_server.GetCodeSystem(CurrentCtx, "HOPE.Location");
                return m_locationCodes;
            }
        }

        /// <summary>
        /// Built locally with no server call. Each code joins a treatment prefix with the side's
        /// coding, and each text appends the side's text. For example, Left gives "Laser treatment
        /// Left side" and "Injection Left side".
        /// </summary>
        public CodeSystem TreatmentCodes(SideEnum side)
        {
            CodeableConcept s = (side == SideEnum.Left) ?
                  new CodeableConcept("ZXA05", "Left side") :
                  new CodeableConcept("ZXA00", "Right side");

            CodeSystem r = new CodeSystem();
            r.Set(new CodeableConcept("CKC12." + s.coding, "Laser treatment " + s.text));
            r.Set(new CodeableConcept("CKD05." + s.coding, "Injection " + s.text));

            return r;
        }


        /// <summary>
        /// The lookup result is dereferenced directly, so Account must appear among the server's
        /// providers.
        /// </summary>
        public string GetProviderName()
        {
            CodeSystem cs = m_server.GetProviders(CurrentCtx);
            CodeableConcept a = cs.Lookup(Account);
            return a.text;
        }


        /// <summary>
        /// Requires a current handle. Its next Obj read will fetch the patient again through
        /// Lookup.
        /// </summary>
        public void TouchCurrentPatient()
        {
            CurrentPatientHdl.Touch();
        }

        public ValidateIdentifierResult ValidateIdentifier(Identifier id)
        {
            return m_server.ValidateIdentifier(CurrentCtx, id);
        }

        public string VerifyPairingCode(string pairing_code)
        {

            return m_server.VerifyPairingCode(CurrentCtx, pairing_code);
        }

        /// <summary>
        /// Token is cleared first, so a null reply leaves no token. Any non-null reply keeps the
        /// token and fetches the provider name, even when its status is not OK. Only the status
        /// decides the returned value.
        /// </summary>
        public bool LoginByToken(string token)
        {
            bool status = false;
            Token = "";
            AuthenticationReply ar = m_server.LoginByToken(CurrentCtx, token);
            if (ar != null)
            {
                status = SetSession(ar);
                Token = token;
                ProviderName = GetProviderName();
            }
            return status;
        }

        /// <summary>
        /// Same flow as LoginByToken, but no token is kept.
        /// </summary>
        public bool DemoLogin()
        {
            bool status = false;
            Token = "";
            AuthenticationReply s = m_server.DemoLogin(CurrentCtx);
            if (s != null)
            {
                status = SetSession(s);
                ProviderName = GetProviderName();
            }
            return status;
        }

        /// <summary>
        /// An earlier session is logged out before the reply is replaced. The order matters because
        /// CurrentCtx reads the session id and key from the stored reply. The user lookup that
        /// follows runs with the new session's context.
        /// </summary>
        protected bool SetSession(AuthenticationReply ar)
        {
            if (m_authenticationReply != null)
                m_server.Logout(CurrentCtx, null);
            LocationCode = null;
            m_authenticationReply = ar;
            var r = Session?.userRef;
            if (r != null)
            {
                Actor user = m_server.GetUser(CurrentCtx, r);
                LocationCode = Code.Create(user?.GetExtension("HOPE.Location", null), "");
            }
            // The reply is stored whatever its status. Only OK counts as success, so
            // IsLoggedIn and this result agree.
            return m_authenticationReply?.status == AuthenticationReply.Status.OK;
        }

        public Code[] GetLoginMethods(LoginRole role)
        {
            return m_server.GetLoginMethods(CurrentCtx, role);
        }

        /// <summary>
        /// The token is passed only when discarding is asked for. The stored reply is left
        /// unchanged, so IsLoggedIn still reports the last status.
        /// </summary>
        public void Logout(bool discard_token = false)
        {
            m_server.Logout(CurrentCtx, (discard_token) ? Token : null);
        }

        public void SaveCurrentPatient()
        {
            SavePatient(CurrentPatient, true);
        }

        /// <summary>
        /// With synch set, the extensions are copied into the patient record before saving, and
        /// patient must then be non-null. The touch marks the current patient, which need not be
        /// the one saved.
        /// </summary>
        public void SavePatient(ROPPatient patient, bool synch = true)
        {
            if (synch) patient.SynchPatientExtensionsNoSave();
            m_server.Save(CurrentCtx, patient?.patient);
            TouchCurrentPatient();
        }

        /// <summary>
        /// Sent with a context whose subject is p, not the current patient.
        /// </summary>
        public void CopyROPPatient(ROPPatient p)
        {
            m_server.ImportROPPatient(Ctx(p), p);
        }

        public void Remove(ROPPatient p)
        {
            m_server.Remove(CurrentCtx, p.patient.ToRef<PatientRef>());
        }

        public ROPPatient Lookup(PatientRef patient)
        {
            return m_server.Lookup(CurrentCtx, patient);
        }


        /// <summary>
        /// Each result becomes a new handle that is not marked dirty, so its first read returns the
        /// search result without reloading.
        /// </summary>
        public List<ROPPatientHdl> Search(string pattern, PatientRegisterStatus status, bool today_only, Code location, int max_cnt)
        {
            ROPPatient[] parr = m_server.Search(CurrentCtx, pattern, status, today_only, location, max_cnt);
            return toHdl(parr);
        }


        protected List<ROPPatientHdl> toHdl(IEnumerable<ROPPatient> arr)
        {
            List<ROPPatientHdl> tmp = new List<ROPPatientHdl>();
            foreach (var a in arr) tmp.Add(new ROPPatientHdl(a));
            return tmp;
        }

        public CodeSystem GetCodeSystem(string system)
        {
            return m_server.GetCodeSystem(CurrentCtx, system);
        }

        /// <summary>
        /// Like the other write calls below, this touches the current patient afterwards so its
        /// cached copy is reloaded on the next read.
        /// </summary>
        public ActivityRef SaveActivity(Activity activity)
        {
            ActivityRef r = m_server.SaveActivity(CurrentCtx, activity);
            TouchCurrentPatient();
            return r;
        }

        public void SetActivityStatus(ActivityRef activity, Activity.Status status)
        {
            m_server.SetActivityStatus(CurrentCtx, activity, status);
            TouchCurrentPatient();
        }

        /// creates an outcome (XObservation) for an activity
        public ObservationRef SaveOutcome(ActivityRef activity, Observation outcome)
        {
            ObservationRef r = m_server.SaveOutcome(CurrentCtx, activity, outcome);
            TouchCurrentPatient();
            return r;
        }

        public void RemoveObservation(Observation outcome)
        {
            ObservationRef o = outcome.ToRef<ObservationRef>();
            m_server.RemoveObservation(CurrentCtx, o);
            TouchCurrentPatient();
        }

        /// <summary>
        /// A null activity is ignored, and any exception from the server call or the touch is
        /// swallowed.
        /// </summary>
        public void RemoveActivity(Activity activity)
        {
            try
            {
                if (activity != null)
                {
                    ActivityRef o = activity.ToRef<ActivityRef>();
                    m_server.RemoveActivity(CurrentCtx, o);
                    TouchCurrentPatient();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns null unless birth weight, sex and gestational age are all given. The age is sent
        /// as its total days.
        /// </summary>
        public double? CalcPrediction(int? bw, Code sex, Age GA)
        {
            if (bw != null && sex != null && GA != null)
            {
                return m_server.CalcPrediction(CurrentCtx, (int)bw, sex, GA.TotalDays);
            }
            return null;
        }

        /// <summary>
        /// The birth and registering clinics both come from the logged-in user's organization.
        /// There is one involved clinic per existing examination of the current patient.
        /// </summary>
        public string GetSwedROPString(PatientRef patient_ref)
        {
            return m_server.GetSwedROPString(CurrentCtx, patient_ref, GetBirthClinic(), GetRegisteringClinic(), GetInvolvedClinics().ToArray());
        }

        public bool SendToSwedROP(PatientRef patient_ref)
        {
            return m_server.SendToSwedROP(CurrentCtx, patient_ref, GetBirthClinic(), GetRegisteringClinic(), GetInvolvedClinics().ToArray());
        }

        public string LookupSetting(string key)
        {
            return m_server.LookupSetting(CurrentCtx, key);
        }

        /// <summary>
        /// Same lookup as GetRegisteringClinic: the organization of the logged-in user.
        /// </summary>
        private string GetBirthClinic()
        {
            string practitionerGuid = Session?.userRef?.guid;
            return GetOrganizationIdentifierForPractitioner(practitionerGuid);
        }

        private string GetRegisteringClinic()
        {
            var practitionerGuid = Session?.userRef?.guid;
            return GetOrganizationIdentifierForPractitioner(practitionerGuid);
        }

        /// <summary>
        /// The iterator is lazy, but the callers' ToArray runs it at once, asking the organization
        /// server once per examination.
        /// </summary>
        private IEnumerable<string> GetInvolvedClinics()
        {
            foreach (var exam in (CurrentPatient?.Examinations).ExistingItems())
            { 
                var performingPractitioner = exam?.performer?.guid;
                yield return GetOrganizationIdentifierForPractitioner(performingPractitioner);
            }
        }

        /// <summary>
        /// Returns null when no organization is found or it has no identifier. A null guid is sent
        /// on as it is.
        /// </summary>
        private string GetOrganizationIdentifierForPractitioner(string practitionerGuid)
        {
            var practitionerRef = new PractitionerRef() { guid = practitionerGuid };
            var org = OrganizationServer.GetOrganizationForPractitioner(CurrentCtx, practitionerRef);
            return org?.identifier?.value;
        }

        public string GetPractitionerUrl() => m_server.GetPractitionerUrl(CurrentCtx);

        /// <summary>
        /// Starts a single, not-started activity authored by the current user, timed now, with no
        /// notifications, no plan and an empty title. The caller fills in the rest and then passes
        /// it to SaveActivity.
        /// </summary>
        public Activity CreateEmptyActivity(Code code)
        {
            Activity a = new Activity();
            a.type = Activity.Type.single;
            a.author = UserRef;
            a.notifications = new Activity.Notification[0];
            a.plan = null;
            a.code = code;
            a.status = Activity.Status.not_started;
            a.start = new Time(TimeConverter.Now);
            a.title = "";
            return a;
        }

        /// <summary>
        /// Resolves the patient's location code against the cached location code system.
        /// </summary>
        public CodeableConcept PatientLocation(ROPPatient patient)
        {
            return LocationCodes?.SafeLookup(patient?.LocationCode);
        }
    }
}
