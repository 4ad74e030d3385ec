/*
 * Holds one user's connection state over the inherited service proxies: the authentication reply,
 * account, patient subject, language and timezone offset. It also caches code systems, care plans,
 * activity results and a filter. Each server call gets a Context built fresh by GetCtx from that
 * state. Changing the account clears every cache, and changing the subject clears the patient
 * caches. The login methods build a new client over the same ProxyMgr with this client's Account
 * and Language, and store the reply on that new client.
 */
using System;
using System.Collections.Generic;
using ZALTANO;
using HOPE.Types;
using HOPE.Interfaces;
using System.Collections;

namespace HOPE.Util
{
	public class HOPEClient : ProxyFacade
	{
		public ProxyMgr ProxyMgr { get; protected set; }

		//Client Cached data
		public Types.CodeSystem ActivityTypeCodes;
		public Types.CodeSystem ActivityStatusCodes;


		/// <summary>
		/// Empty zone ids keep the converter's defaults: UTC internally and the Swedish zone for
		/// the provider.
		/// </summary>
		public TimeConverter TimeConverter = new TimeConverter("", "");

		/// <summary>
		/// Each read calls GetCtx, so every use gets a new Context reflecting the state at that
		/// moment.
		/// </summary>
		public Types.Context Ctx {get{return GetCtx();}}

		/// <summary>
		/// Null means not logged in; Session, SessionKey, UserRef and AuthenticationStatus all
		/// derive from it.
		/// </summary>
		public AuthenticationReply AuthenticationReply = null;

		public string Account{get{return m_account;} set{SetAccount(value);} }
		public Patient Subject{get{return m_subject;} set{SetSubject(value);} }
		public string SessionId { get { return Session.sessionId; } }
		public string SessionKey { get { return AuthenticationReply?.sessionKey; } }
		public Code Language { get { return m_language; } set { SetLanguage(value); } }
		public TimeSpan Timezone{ get { return m_timezone;}}

		protected string m_account = null;
		protected Patient m_subject = null;
		protected Code m_language = new Code("en");
		/// <summary>
		/// TimeConverter.PublicTimeZone treats 100 hours, like 0, as provider time; only a
		/// hope.timezone entry read in the constructor replaces it.
		/// </summary>
		protected TimeSpan m_timezone = TimeSpan.FromHours(100);

		public ActivityResultMgr activityResultMgr;

		public IEnumerable<Types.Activity> activities { get { return activityResultMgr.activities; } }

		//Filter vector for PatientActivityfiltering
		public ActivityFilter filter = new ActivityFilter();

		public List<Types.CarePlan> plans = new List<Types.CarePlan>();
		/// <summary>
		/// activityResultMgr is created before SetAccount because SetAccount clears the caches
		/// through activityResultMgr.Clear. proxyMgr must not be null, since its Proxies go to the
		/// base constructor.
		/// </summary>
		public HOPEClient(ProxyMgr proxyMgr, string account = null, Code language = null) : base(proxyMgr.Proxies)
		{
			ProxyMgr = proxyMgr;
			activityResultMgr = new ActivityResultMgr(this);
			if(account!=null) SetAccount(account);
			if(language!=null) SetLanguage(language);

			HOPE.Util.HOPEClientConfig iniFile = new HOPEClientConfig(true);
			if (iniFile.ContainsKey("hope.timezone"))
			{
				// A hope.timezone of 1 gives a one-hour offset, which PublicTimeZone maps to UTC;
				// a value of 0 maps to provider time.
				int timezone = iniFile.IntValue("hope.timezone", 0);
				m_timezone = TimeSpan.FromHours(timezone);
			}
		}

		//convert utc public time to provider (swedish ) time
		public DateTime PublicToProvider(DateTime public_time) { return TimeConverter.PublicToProvider(public_time, Timezone); }

		//convert provider (swedish ) time to public time
		public DateTime ProviderToPublic(DateTime provider_time) { return TimeConverter.ProviderToPublic(provider_time, Timezone); }

		public Types.Context GetCtx()
		{
			Types.Context ctx = new Types.Context();
			ctx.account = m_account;
			ctx.subject = m_subject?.ToRef<PatientRef>();
			ctx.sessionId = Session?.sessionId;
			ctx.sessionKey = SessionKey;
			ctx.language = Language;
			ctx.timezone = Timezone;
			// The UTC tick count as a decimal string, so contexts built within the same tick share
			// an id.
			ctx.transactionId = DateTime.UtcNow.Ticks.ToString();

			return ctx;
		}

		public Types.Context GetCtx(Patient p)
		{
			return GetCtx(p?.ToRef<PatientRef>());
		}

		public Types.Context GetCtx(PatientRef p_ref)
		{
			Types.Context ctx = GetCtx();
			ctx.subject = p_ref;
			return ctx;
		}


		public Types.Context GetCtx(Types.Code language)
		{
			Types.Context ctx = GetCtx();
			ctx.language = language;
			return ctx;
		}

		//Session access
		public SessionDescriptor Session { get { return AuthenticationReply?.session; } }
		public Types.ActorRef UserRef { get { return Session?.userRef; } }
		/// <summary>
		/// With no reply yet the status reads as Other instead of failing.
		/// </summary>
		public AuthenticationReply.Status AuthenticationStatus { get { return AuthenticationReply != null ? AuthenticationReply.status : AuthenticationReply.Status.Other; } }

		//Client Active Cache clearnin
		public virtual void Reset()
		{
			// Timezone and AuthenticationReply are left as they are; only account, subject,
			// language and caches are reset.
			m_account = null;
			m_subject = null;
			m_language = new Code("en");
			ClearAllCaches();
		}

		public void ClearAllCaches()
		{
			ActivityTypeCodes = null;
			ActivityStatusCodes = null;
			ClearPatientCaches();
		}
		public void CacheCodes()
		{
			ActivityTypeCodes = CodeServer.GetCodeSystem(Ctx, "HOPE.ActivityType");
			ActivityStatusCodes = CodeServer.GetCodeSystem(Ctx, "care-plan-activity-status");
		}

		public void ClearPatientCaches()
		{
			plans.Clear();
			activityResultMgr.Clear();
			filter.Clear();
		}

		public virtual void SetAccount( string provider )
		{
			ClearAllCaches();
			m_account = provider;
		}

		public virtual void SetSubject( Patient value)
		{
			ClearPatientCaches();
			m_subject = value;
		}

		public virtual void SetLanguage( Code value)
		{
			m_language = value.Clone();
		}

		//Encapsulated proxy calls

		public string VerifyPairingCode(string pairing_code)
		{
			return AuthenticationServer.VerifyPairingCode(Ctx, pairing_code);
		}

		/// <summary>
		/// The login context is built before the reply is stored, so it carries no session.
		/// </summary>
		public bool LoginByToken(string token)
		{
			SiteServer.GetProviders();
			AuthenticationReply = AuthenticationServer.LoginByToken(Ctx, token);
			return AuthenticationReply.status == AuthenticationReply.Status.OK;
		}

		public HOPEClient CreateByToken(string token)
		{
			var client = new HOPEClient(ProxyMgr, Account, Language);
			bool ok = client.LoginByToken(token);
			if (ok) return client;
			return null;
		}

		/// <summary>
		/// Returns the new client even when login fails, so callers check IsLoggedIn. For a patient
		/// login the subject is looked up with this client's context.
		/// </summary>
		public virtual HOPEClient LoginById(LoginRole role, string id, Code login_method)
		{
			var client = new HOPEClient(ProxyMgr, Account, Language);
			bool ok = LoginUserClientById(client, role, id, login_method);
			if (ok)
			{
				if (role == LoginRole.Patient)
					client.Subject = PatientRegisterServer.LookupByIdentifier(Ctx, new Identifier(id));
			}
			return client;

		}

		public virtual HOPEClient LoginByAuthenticationReply(AuthenticationReply reply)
		{
			var client = new HOPEClient(ProxyMgr, Account, Language);
			client.AuthenticationReply = reply;
			return client;
		}

		//Just login with id
		public virtual bool LoginUserClientById(HOPEClient user_client, LoginRole role, string id, Code login_method)
		{
			// The call uses this client's context, but the reply is stored on user_client.
			user_client.AuthenticationReply = AuthenticationServer.LoginById(Ctx, role, new Identifier(id), login_method);
			return user_client.AuthenticationReply.status == AuthenticationReply.Status.OK;
		}

		public void Logout()
		{
			// The server is told only when a reply exists; account and subject survive the logout.
			if(AuthenticationReply!=null)
				AuthenticationServer.Logout(Ctx);
			AuthenticationReply = null;
			ClearAllCaches();
		}

		public bool IsLoggedIn
		{
			get { return AuthenticationStatus == AuthenticationReply.Status.OK; }
		}
	}
}
