/*
 * Client for command-line tools whose service proxies are created on first read and kept in the
 * shared ProxySet. Later reads, and other clients over the same set, reuse them. Each proxy URL
 * joins ProxyMgr.UrlRoot with the service name through ProxyMgr.ToUrl.
 */
using ZALTANO;
using HOPE;
using HOPE.Types;
using HOPE.Interfaces;

namespace HOPE.Util
{
	public class HOPE_CommandClient : HOPEClient
	{
		public HOPE_CommandClient(ProxyMgr mgr, string account, Code language) : base(mgr, account, language){}

		public override IProviderServer ProviderServer
			{get
				{
					// Created only while the slot is null; the null and -1 creation arguments are
					// the same for all five services.
					if (Proxies.ProviderServer == null) Proxies.ProviderServer = Proxy.CreateProxy<IProviderServer>(ProxyMgr.ToUrl(UrlRoot,"ProviderServer"),null,-1);
					return Proxies.ProviderServer;
				}
			}

		public override ISiteServer SiteServer
		{
			get
				{
					if (Proxies.SiteServer == null) Proxies.SiteServer = Proxy.CreateProxy<ISiteServer>(ProxyMgr.ToUrl(UrlRoot,"SiteServer"), null,-1);
					return Proxies.SiteServer;
				}
			}

		public override IActivityServer ActivityServer
		{
			get
				{
					if (Proxies.ActivityServer == null) Proxies.ActivityServer = Proxy.CreateProxy<IActivityServer>(ProxyMgr.ToUrl(UrlRoot,"ActivityServer"), null,-1);
					return Proxies.ActivityServer;
				}
			}

		public override IRepositoryServer RepositoryServer
		{
			get
				{
					if (Proxies.RepositoryServer == null) Proxies.RepositoryServer = Proxy.CreateProxy<IRepositoryServer>(ProxyMgr.ToUrl(UrlRoot,"RepositoryServer"), null,-1);
					return Proxies.RepositoryServer;
				}
			}


		public override IPatientRegisterServer PatientRegisterServer
		{
			get
				{
					if (Proxies.PatientRegisterServer == null) Proxies.PatientRegisterServer = Proxy.CreateProxy<IPatientRegisterServer>(ProxyMgr.ToUrl(UrlRoot,"PatientRegisterServer"), null,-1);
					return Proxies.PatientRegisterServer;
				}
		}

		/// <summary>
		/// Read from ProxyMgr on each call.
		/// </summary>
		protected string UrlRoot { get { return ProxyMgr.UrlRoot; } }
	}
}
