/*
 * Keeps one client per provider id and creates the shared ProxyMgr on first need. Login is
 * attempted on every GetClient call, for cached and new clients alike; a null or empty id returns
 * null.
 */
using System;
using System.Collections.Generic;
using HOPE.Types;
using HOPE.Interfaces;
using ZALTANO;

namespace HOPE.Util
{
	public class SiteCommandHandler : HOPE_CommandHandler
	{
		public Dictionary<string, HOPE_CommandClient> Clients = new Dictionary<string, HOPE_CommandClient>();

		public HOPE_CommandClient GetClient(string provider_id, bool login = true)
		{
			HOPE_CommandClient client = null;
			if (!string.IsNullOrEmpty(provider_id) && !Clients.TryGetValue(provider_id, out client))
			{
				Console.WriteLine("INFO: Provider code " + provider_id + ".");

				if (ProxyMgr == null)
				{
					ProxyMgr = new ProxyMgr( GetUrlRoot());
					ProxyMgr.Open();
				}

				// GetUrlRoot reads the configuration again for this message.
				Console.WriteLine("INFO: UrlRoot = " + GetUrlRoot() + ".");

				client = new HOPE_CommandClient(ProxyMgr, provider_id, "sv");
				Clients[provider_id] = client;
			}
			TryLogin(client, login);
			return client;

		}

	}
}
