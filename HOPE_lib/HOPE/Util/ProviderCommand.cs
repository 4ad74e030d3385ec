/*
 * Base for commands run by a ProviderCommandHandler: GetClient returns the handler's single
 * client, and TrySetArgs sets an argument only when its value is non-empty.
 */
using HOPE.Types;
using HOPE.Interfaces;
using ZALTANO;

namespace HOPE.Util
{
	//Abstract base class for HOPE commands requiring Provider authentication
	public abstract class ProviderCommand : HOPE_Command<ProviderCommandHandler>
	{
		public ProviderCommand(string name, string descr) : base(name, descr) { }

		public HOPE_CommandClient GetClient(bool login = true)
		{
			return MyHandler.GetClient(login);
		}

		public virtual void TrySetArgs( ref NameValuePair[] args, string name, string value)
		{
			if (!string.IsNullOrEmpty(value)) NameValuePair.Set(ref args, name, value);
		}
	}

}
