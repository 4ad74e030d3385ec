/*
 * Runs the example program's console commands in process against the StandIn server: ping with and
 * without login, and connect by pairing code, by stored token and by an unknown code. Output is
 * captured through CommandHandlerTests.Run.
 */
using System.IO;
using HOPE.Util;
using HOPEExample;
using Xunit;
using Assert = Xunit.Assert;

namespace DigiROP.Tests
{
    public class ExampleTests
    {
        static ProviderCommandHandler Handler()
        {
            // As the example's Main builds it, pointed at the in-process stand-in.
            var handler = new ProviderCommandHandler();
            handler.ClientConfig.UrlRoot = StandIn.UrlRoot;
            handler.ProxyMgr = null;
            handler.Init(handler.ClientConfig.Provider);
            handler.Add(new ProviderCommandHandler.PingCommandEx());
            handler.Add(new ConnectCommand());
            handler.AddStandardCommands();
            return handler;
        }

        [Fact]
        public void Ping_WithAndWithoutAuth()
        {
            var handler = Handler();
            // Without -auth the ping runs with no login, so the not-logged-in banner is printed
            // next to the server's reply. Both runs must exit with 0.
            var plain = CommandHandlerTests.Run(() => Assert.Equal(0, handler.Run(new[] { "ping" })));
            Assert.Contains("*** Not logged in ***", plain);
            Assert.Contains("Reply:HOPE stand-in server", plain);
            var auth = CommandHandlerTests.Run(() => Assert.Equal(0, handler.Run(new[] { "ping", "-auth" })));
            Assert.DoesNotContain("Not logged in", auth);
            Assert.Contains("Reply:", auth);
        }

        [Fact]
        public void Connect_PairingCodeThenStoredToken_UnknownCodeReported()
        {
            // Deleting the token file saved under these two names makes the first connect depend
            // on the pairing code alone. The bare connect after it succeeds only through the token
            // that the first login stored.
            File.Delete(new ProtectedDataUtil("HOPEExample", "DIGIROP").TokenFilename);
            var handler = Handler();
            var first = CommandHandlerTests.Run(() => handler.Run(new[] { "connect", "123456" }));
            Assert.Contains("Logged in     : True", first);
            Assert.Contains("User          : Anna Demo", first);
            Assert.Contains("Logged in     : True", CommandHandlerTests.Run(() => handler.Run(new[] { "connect" })));
            // A code the server does not know leaves the session logged out and prints the
            // failure.
            var unknown = CommandHandlerTests.Run(() => handler.Run(new[] { "connect", "999999" }));
            Assert.Contains("Logged in     : False", unknown);
            Assert.Contains("Login failed", unknown);
        }
    }
}
