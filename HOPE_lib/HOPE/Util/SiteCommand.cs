/*
 * Base for commands run by a SiteCommandHandler; GetSiteClient asks for the client of provider id
 * "site" without logging in.
 */
using ZALTANO;
using HOPE.Types;
using HOPE.Interfaces;
using HOPE.Util;

namespace HOPE.Util
{
	//Abstract base class for HOPE commands requiring Site authentication
	public abstract class SiteCommand : HOPE_Command<SiteCommandHandler>
	{
		public SiteCommand(string name, string descr) : base(name, descr) { }

		public HOPE_CommandClient GetClient(string provider_id, bool login = true)
		{
			return MyHandler.GetClient(provider_id, login);
		}
		public HOPE_CommandClient GetSiteClient()
		{
			return GetClient("site", false);
		}
	}
}
