// Example for the HOPE library: a command tool with the library's ping command, the standard help
// and exit commands, and a "connect" command that logs in through ApplicationConnector.
using System;
using HOPE.Util;
using ZALTANO;

namespace HOPEExample
{
	public class ConnectCommand : ProviderCommand
	{
		/// <summary>
		/// The final true makes the argument optional, so connect may be typed on its own.
		/// </summary>
		static ArgumentDescriptor code_arg = new ArgumentDescriptor("code", "pairing code (6 characters or fewer) or token; none uses the stored token", true);

		public ConnectCommand() : base("connect", "Log in to the HOPE server with ApplicationConnector") { Arguments.Add(code_arg); }

		public override void Action(string[] commandline)
		{
			var connector = new ApplicationConnector("HOPEExample");
			// The URL root and provider are given to the connector before TryLogIn is called, and
			// the two ping flags are printed only after it.
			connector.Save(MyHandler.GetUrlRoot(), MyHandler.ClientConfig.Provider);
			// When no code is typed, TryLogIn receives getArgument's default of null.
			bool ok = connector.TryLogIn(getArgument(code_arg, commandline, null));
			Console.WriteLine("Server ping   : " + connector.CanPingServer);
			Console.WriteLine("Provider ping : " + connector.CanPingProvider);
			Console.WriteLine("Logged in     : " + ok);
			// On success the practitioner user's name is shown, or else the patient user's name.
			// On failure, an empty Msg is replaced by a fixed reason.
			if (ok)
				Console.WriteLine("User          : " + (connector.PractitionerUser?.name ?? connector.PatientUser?.name));
			else
				Console.WriteLine("Login failed  : " + (connector.Msg == "" ? "no valid pairing code or token" : connector.Msg));
		}
	}

	public static class Program
	{
		public static int Main(string[] args)
		{
			var handler = new ProviderCommandHandler();
			handler.Add(new CmdSection("HOPE"));
			handler.Add(new ProviderCommandHandler.PingCommandEx());
			handler.Add(new ConnectCommand());
			handler.AddStandardCommands();
			return handler.Run(args);
		}
	}
}
