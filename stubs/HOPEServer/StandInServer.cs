// Stand-in for the HOPE server: hosts HOPEService with WCF (BasicHttpBinding) at hope.UrlRoot and,
// on the same host and port, the image viewer's token service and viewer page under /viewer/.
// Prints each call it serves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using HOPE.Interfaces;
using HOPE.Util;

namespace HOPEServer
{
    public class StandInServer : IDisposable
    {
        public Store Store { get; }
        readonly ServiceHost m_host;
        readonly HttpListener m_viewer = new HttpListener();
        /// <summary>Viewer token to the patient id it was issued for.</summary>
        readonly Dictionary<string, string> m_viewerTokens = new Dictionary<string, string>();

        /// <summary>Runs until killed; hope.UrlRoot and hope.Account come from hope.ini beside the exe.</summary>
        static void Main()
        {
            var config = new HOPEClientConfig();
            Start(config.UrlRoot, config.Provider);
            Console.WriteLine("HOPE stand-in server listening on " + config.UrlRoot);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts the services at url_root (e.g. http://127.0.0.1:8731/HOPE_svc/) with a store seeded from
        /// seed.txt. account is the provider code; by default the upper-cased hope.Account of hope.ini.
        /// </summary>
        public static StandInServer Start(string url_root, string account = null)
        {
            return new StandInServer(new Uri(url_root.EndsWith("/") ? url_root : url_root + "/"), account ?? new HOPEClientConfig().Provider);
        }

        StandInServer(Uri root, string account)
        {
            string host = root.GetLeftPart(UriPartial.Authority);
            Store = new Store(Path.Combine(HOPEConfig.StartUpDirectory, "seed.txt"), account, host);
            m_host = new ServiceHost(new HOPEService(Store), root);
            // One binding object per endpoint: under Mono, endpoints sharing one binding get one listener.
            BasicHttpBinding Binding() => new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max, HostNameComparisonMode = HostNameComparisonMode.Exact
            };
            foreach (var contract in new[] { typeof(IDigiROPServer), typeof(IOrganizationServer), typeof(ISiteServer), typeof(IAuthenticationServer), typeof(IPatientRegisterServer) })
                m_host.AddServiceEndpoint(contract, Binding(), contract.Name.Substring(1) + ".svc");
            // The help page would listen on every address of the port.
            m_host.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = false;
            m_host.Description.Behaviors.Add(new CallPrinter());
            m_host.Open();
            m_viewer.Prefixes.Add(host + "/viewer/");
            m_viewer.Start();
            new Thread(ServeViewer) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            m_viewer.Close();
            m_host.Close();
        }

        /// <summary>
        /// POST .../v3/generate with {"items":[{"studies":{"patient":id,...}}]} gives a plain-text token for
        /// that patient; GET /viewer/?token=... gives a small page naming the patient.
        /// </summary>
        void ServeViewer()
        {
            while (m_viewer.IsListening)
            {
                HttpListenerContext c;
                try { c = m_viewer.GetContext(); } catch (Exception) { return; }
                var request = c.Request;
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " viewer " + request.HttpMethod + " " + request.Url.PathAndQuery);
                string body = null, type = "text/plain", patient;
                if (request.HttpMethod == "POST" && request.Url.AbsolutePath.EndsWith("/v3/generate"))
                {
                    var json = XElement.Load(JsonReaderWriterFactory.CreateJsonReader(request.InputStream, XmlDictionaryReaderQuotas.Max));
                    body = Guid.NewGuid().ToString("N");
                    lock (m_viewerTokens) m_viewerTokens[body] = json.Element("items").Element("item").Element("studies").Element("patient").Value;
                }
                else if (request.HttpMethod == "GET" && request.QueryString["token"] is string token && TryGetPatient(token, out patient))
                {
                    type = "text/html";
                    body = "<html><head><title>Image viewer</title></head><body><h1>Images of patient " + WebUtility.HtmlEncode(patient)
                        + "</h1><p>Stand-in viewer of the HOPE stand-in server: no image archive is connected.</p></body></html>";
                }
                var bytes = Encoding.UTF8.GetBytes(body ?? "Not found");
                c.Response.StatusCode = body != null ? 200 : 404;
                c.Response.ContentType = type + "; charset=utf-8";
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                c.Response.Close();
            }
        }

        bool TryGetPatient(string token, out string patient)
        {
            lock (m_viewerTokens) return m_viewerTokens.TryGetValue(token, out patient);
        }

        /// <summary>Prints the action of every WCF call served, e.g. "IDigiROPServer/Search".</summary>
        class CallPrinter : IServiceBehavior, IDispatchMessageInspector
        {
            public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + request.Headers.Action?.Replace("http://tempuri.org/", ""));
                return null;
            }

            public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
            {
                foreach (ChannelDispatcher cd in host.ChannelDispatchers)
                    foreach (var ed in cd.Endpoints) ed.DispatchRuntime.MessageInspectors.Add(this);
            }

            public void BeforeSendReply(ref Message reply, object correlationState) { }
            public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }
            public void Validate(ServiceDescription description, ServiceHostBase host) { }
        }
    }
}
