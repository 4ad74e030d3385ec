/*
 * Reads hope.* client settings, by default loaded from hope.ini in the application base directory.
 */
using ZALTANO;
using System;
using HOPE.Types;

namespace HOPE.Util
{
	public class HOPEClientConfig : HOPEConfig
	{
		public string UrlRoot { get { return Value("hope.UrlRoot", ""); } set { Set("hope.UrlRoot", value, true); } }
		/// <summary>
		/// True whenever hope.UrlRoot is set and non-empty.
		/// </summary>
		public bool IsRemote { get { return !string.IsNullOrEmpty(UrlRoot);} }
		[Obsolete("Use Provider")]
		public string Account { get { return Provider; } }

		/// <summary>
		/// Stored under hope.Account and returned upper-cased.
		/// </summary>
		public string Provider { get { return Value("hope.Account", "").ToUpper(); } set { Set("hope.Account", value, true); } }
		public string ServiceToken { get { return Value("hope.ServiceToken", ""); } }

		public HOPEClientConfig( bool load_default = true)
		{
			if (load_default) SetFromDefaultFile();
		}


	}
}
