/*
 * Reads server settings from a HOPE configuration file: storage directories, register mode, the
 * notification, mail and SMS servers, and the accepted service tokens.
 */
using ZALTANO;
using System.Collections.Generic;
using HOPE.Types;

namespace HOPE.Util
{
	public class HOPEServerConfig : HOPEConfig
	{
		/// <summary>
		/// Directory values pass through ResolveFilename before being returned.
		/// </summary>
		public string RootDir { get { return ResolveFilename(Value("hope.srv.RootDir", "")); } }
		public string BackupRootDir { get { return ResolveFilename(Value("hope.srv.BackupRootDir", "")); } }
		public bool IsFileBasedPatientRegister { get { return BoolValue("hope.PatientRegister.OnFile", false); } }
		public string PushNotificationServer { get { return Value("hope.srv.PushNotificationServer", ""); } }
		public string EMailServer { get { return Value("hope.srv.EMailServer", ""); } }
		public string SMSServer { get { return Value("hope.srv.SMSServer", ""); } }
		public string EformTestAccount { get { return Value("hope.EformTestAccount", ""); } }
		public List<string> ServiceTokens { get { return ListValue("hope.ServiceTokens"); } }

		/// <summary>
		/// An empty name loads hope.ini; any other name is looked up starting from the application
		/// base directory.
		/// </summary>
		public HOPEServerConfig( string short_filename = "")
		{
			if (string.IsNullOrEmpty(short_filename))
				SetFromDefaultFile();
			else
				SetFromShortFile(short_filename, StartUpDirectory);
		}


	}
}
