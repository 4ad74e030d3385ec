using System;
using System.Net;
using System.Net.Sockets;
using DigiROP.Util;
using HOPE.Types;
using HOPE.Util;
using HOPEServer;

namespace DigiROP.Tests
{
    /// <summary>
    /// The stand-in HOPE server (stubs/HOPEServer), started once per test run on a free loopback
    /// port and left running until the test process ends; tests that need a server share it.
    /// </summary>
    public static class StandIn
    {
        static StandIn()
        {
            // As Program.Main: windows install no synchronization context, on which the WCF client
            // would wait for itself.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        static StandInServer s_server;
        static string s_urlRoot;

        public static StandInServer Server { get { Start(); return s_server; } }
        public static string UrlRoot { get { Start(); return s_urlRoot; } }

        static void Start()
        {
            lock (typeof(StandIn))
            {
                if (s_server != null) return;
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                s_urlRoot = "http://127.0.0.1:" + port + "/HOPE_svc/";
                s_server = StandInServer.Start(s_urlRoot, "DIGIROP");
            }
        }

        /// <summary>Makes the patient current on client and stores it, as the patient editor's Save does.</summary>
        public static ROPPatientHdl Save(DigiROPClient client, ROPPatient patient)
        {
            var hdl = new ROPPatientHdl(patient);
            client.SetCurrentPatientHdl(hdl);
            client.SaveCurrentPatient();
            return hdl;
        }

        /// <summary>A patient with these birth data, on client's location, made current on client and stored.</summary>
        public static ROPPatientHdl SavePatient(DigiROPClient client, string family, Age ga, DateTime birth, bool active = true)
        {
            var rp = new ROPPatient(new Patient { guid = Guid.NewGuid().ToString(), name = new HumanName(family, "Eva"), active = active, birthDate = Date.ToDate(birth) });
            rp.GestationalAge = ga;
            rp.LocationCode = client.LocationCode;
            return Save(client, rp);
        }

        /// <summary>A DigiROPClient on ProxyMgr proxies to the stand-in, as the program makes it; not logged in.</summary>
        public static DigiROPClient NewClient()
        {
            var proxies = new ProxyMgr(UrlRoot);
            proxies.Open();
            var config = new DigiROPClientConfig { UrlRoot = UrlRoot, Provider = "digirop" };
            return new DigiROPClient(proxies.Proxies.DigiROPServer, proxies.Proxies.OrganizationServer, config);
        }
    }
}
