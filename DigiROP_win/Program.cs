using System;
using HOPE.Util;
using DigiROP.Util;

namespace DigiROP_win
{
    static class Program
    {
        /// <summary>
        /// Reads hope.ini beside the program, connects to the HOPE server at hope.UrlRoot and runs
        /// login and patient selection. Run shows any failure, a missing server included.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Server calls block the UI thread until they return. Under Mono the WCF client
            // finishes a call on the thread's synchronization context, so windows must install none.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;

            DigiROPClientConfig config = new DigiROPClientConfig();

            ProxyMgr proxyMgr = new ProxyMgr(config.UrlRoot);
            proxyMgr.Open();

            DigiROPClient client = new DigiROPClient(proxyMgr.Proxies.DigiROPServer, proxyMgr.Proxies.OrganizationServer, config);

            TabletPCMode.SetDefault();
            DigiROP_win_lib.Run(client);
        }
    }
}
