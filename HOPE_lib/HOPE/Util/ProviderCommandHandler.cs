/*
 * Gives command programs one client for a single provider, chosen by the constructor argument or
 * else the configured Provider. Init opens one ProxyMgr at the configured URL root, or at the
 * local default. GetClient logs in with the service token when asked and not yet logged in. The
 * nested ping commands time a SiteServer Ping through the client, or through the handler's proxies
 * when there is no client.
 */
using System;
using HOPE.Types;
using HOPE.Interfaces;
using ZALTANO;

namespace HOPE.Util
{
	//Helper classes for HOPE command client programs to reduce amount of code needed for error handling etc.
	public class ProviderCommandHandler : HOPE_CommandHandler
	{
		protected HOPE_CommandClient m_client;

		public ProviderCommandHandler(string provider_id = null )
		{
			// A null argument falls back to hope.Account from the configuration; an explicit empty
			// string is kept and leaves no client.
			if (provider_id != null) Init(provider_id); else Init(ClientConfig.Provider);
		}

		public void Init(string provider_id)
		{

			if (ProxyMgr == null)
			{
				ProxyMgr = new ProxyMgr(GetUrlRoot());
				ProxyMgr.Open();
			}
			// With an empty provider m_client stays null, GetClient returns null and TryLogin does
			// nothing.
			if (!string.IsNullOrEmpty(provider_id))
			{
				m_client = new HOPE_CommandClient(ProxyMgr, provider_id, "sv");
			}
		}

		//Encapsulate proxy handling
		public virtual HOPE_CommandClient GetClient(bool do_login = true)
		{
			TryLogin(m_client, do_login);
			return m_client;
		}


		//	Returns the valid provider account for this
		public string ProviderId { get { return GetClient()?.Account; } }

		//Common ProalCommand command arguments
		static public SwitchDescriptor auth_switch = new SwitchDescriptor("auth", "", "authenticate", true);


		public class PingCommand : ProviderCommand
		{
			public PingCommand() : base("ping", "Ping HOPE server (independant of provider)")
			{
				Arguments.Add(auth_switch);
			}
			public override void Action(string[] commandline)
			{

				// Without the auth switch the client is returned without logging in.
				bool authenticate = auth_switch.hasSwitch(commandline);

				HOPE_CommandClient client = GetClient(authenticate);

				BTimer timer = BTimer.Start;
				string reply = (client?.SiteServer ?? MyHandler.Proxies.SiteServer).Ping();
				timer.stop();
				Console.WriteLine("Reply:{0} Response time (ms) : {1}", reply, timer.longms());
			}
		}

		public class PingCommandEx : ProviderCommand
		{
			public PingCommandEx() : base("ping", "Ping HOPE server (independant of provider)") { Arguments.Add(auth_switch); }
			public override void Action(string[] commandline)
			{
				bool authenticate = auth_switch.hasSwitch(commandline);

				HOPE_CommandClient client = GetClient(authenticate);
				if(client!=null)
				{
					Console.WriteLine("Server    : " + client.ProxyMgr.UrlRoot);
					Console.WriteLine("Provider  : " + client.Account);
					// A null session means no login reply was stored, for example when auth was
					// not given.
					SessionDescriptor session = client.Session;
					if(session!=null)
					{
						Console.WriteLine("User id   : {0}", session.userId);
						Console.WriteLine("Comissions: " + session.commission?.id + " " + NameValuePair.ToString(session.commission?.attributes));
						Console.WriteLine("Org       : {0}", session.orgId);
					}
					else
					{
						Console.WriteLine("*** Not logged in ***");
					}
				}

				BTimer timer = BTimer.Start;
				string reply = (client?.SiteServer ?? MyHandler.Proxies.SiteServer).Ping();
				timer.stop();
				Console.WriteLine("Reply:{0} Response time (ms) : {1}", reply, timer.longms());
				Console.WriteLine();
			}
		}

	}
}
