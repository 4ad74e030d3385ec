//Helper classes for HOPE command client programs to reduce amount of code needed for error handling etc.
using ZALTANO;
using HOPE.Interfaces;
using System;
using System.IO;

namespace HOPE.Util
{
	/// <summary>
	/// Base for command tools: loads hope.ini at construction and supplies the URL root and service
	/// token for login.
	/// </summary>
	public abstract class HOPE_CommandHandler : CommandHandler
	{
		public HOPEClientConfig ClientConfig = new HOPEClientConfig(true);
		public ProxyMgr ProxyMgr = null;
		public ProxySet Proxies { get { return ProxyMgr.Proxies; } }

		public HOPE_CommandHandler()
		{
		}

		public virtual void TryLogin(HOPE_CommandClient client, bool login = true)
		{
			// Does nothing for a null client, an already logged-in client, or when login is not
			// requested.
			if (client != null && !client.IsLoggedIn && login)
			{
				client.LoginByToken(GetServiceToken());
			}
		}

		public void TryServiceConnect()
		{
		}

		public void SaveOnFileOrDirectory(string filename, string data, string providerId, string file_suffix)
		{
			// With no file name the data is printed to the console instead.
			if (string.IsNullOrEmpty(filename))
			{
				Console.WriteLine("No filename specified");
				Console.WriteLine(data);
			}
			else
				try
				{

					// A directory gets a generated name: providerId, "_", the current time as
					// text, then the suffix and ".tab".
					if (Directory.Exists(filename))
						filename = Path.Combine(filename, providerId + "_" + DateUtil.ToFileNameString(DateTime.Now, true) + file_suffix + ".tab");

					//Make sure directory exists to avoid fileexceptions
					string path = Path.GetDirectoryName(filename);
					if (!string.IsNullOrEmpty(path)) Directory.CreateDirectory(path);

					//Store data on file
					FileUtil.WriteFile(filename, data);

					Console.WriteLine("Exported to file: " + filename);
				}
				catch (Exception)
				{
					// Any failure above ends here with a console message only; nothing is
					// rethrown.
					Console.WriteLine("Could not save to file: " + filename);
				}
		}

		public string GetServiceToken()
		{
			// Token order: hope.ServiceToken from the client config, then the first
			// hope.ServiceTokens entry of the server config, then a built-in default.
			string token = ClientConfig.ServiceToken;
			//No configured service token, try hope.ini defaults
			if (string.IsNullOrEmpty(token))
			{
				HOPEServerConfig config = new HOPEServerConfig("");
				var tokens = config.ServiceTokens;
				if (tokens != null && tokens.Count > 0) token = tokens[0];
			}
			//If still not found, then try build in defaults
			if (string.IsNullOrEmpty(token))
			{
				token = Guid.Empty.ToString();
			}
			//If still not found, write warning
			if (string.IsNullOrEmpty(token))
			{
				Console.WriteLine("ERROR: Unable to locate ServiceToken. ");
				Console.WriteLine("Make sure this is defined in hope.ini or that the server accepts this programs predfined value");
			}

			return token;
		}

		public string GetUrlRoot()
		{
			string UrlRoot = ClientConfig.UrlRoot;
			// Without hope.UrlRoot the local default service URL is used.
			if (string.IsNullOrEmpty(UrlRoot))
				UrlRoot = "http://localhost/HOPE_svc/";
			return UrlRoot;
		}

	}
}
