/*
 * Creates WCF client channels for the service contracts and groups them for shared use.
 * Proxy.CreateProxy builds one channel from a URL over a BasicHttpBinding. ProxyMgr.Open derives
 * each service's URL from a root and fills its ProxySet with one channel per contract, and
 * ProxyFacade exposes that set through overridable properties. Open must run with a non-empty root
 * before the set's fields hold channels, and Get hands every caller the same set.
 */
using System;
using System.Security.Cryptography.X509Certificates;

using System.ServiceModel;
using HOPE.Interfaces;

namespace HOPE.Util
{
    public class Proxy
    {
        /// <summary>
        /// The largest size the binding accepts.
        /// </summary>
        public static long MaxReceivedMessageSize = int.MaxValue;
        /// <summary>
        /// Default send and close timeout in seconds, used whenever CreateProxy gets a negative
        /// send_timeout_sec.
        /// </summary>
        public static int SendTimeout = 600;

        /// <summary>
        /// Each call builds a new binding and ChannelFactory. A negative timeout, such as the
        /// default -1, takes SendTimeout, while 0 stays a zero timeout. An https scheme switches
        /// the binding to transport security; any other scheme keeps the binding's default mode.
        /// new Uri throws on a malformed url.
        /// </summary>
        public static TChannel CreateProxy<TChannel>( string url, X509Certificate2 cert = null, int send_timeout_sec = -1)
        {
            if (send_timeout_sec < 0) send_timeout_sec = SendTimeout;
            BasicHttpBinding b = new BasicHttpBinding();
            b.SendTimeout = TimeSpan.FromSeconds(send_timeout_sec);
            b.CloseTimeout = TimeSpan.FromSeconds(send_timeout_sec);
            b.MaxReceivedMessageSize = MaxReceivedMessageSize;
            Uri u = new Uri(url);
            if(u.Scheme == "https")
                b.Security.Mode = BasicHttpSecurityMode.Transport;
            // The transport presents a given certificate only when its credential type asks for one.
            if (cert != null)
                b.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
            ChannelFactory<TChannel> proxyFactory = new ChannelFactory<TChannel>(b, new EndpointAddress(url));
            if (cert != null)
            {
                proxyFactory.Credentials.ClientCertificate.Certificate = cert;
            }

            // The channel is returned as the contract type; the factory itself is not kept.
            return proxyFactory.CreateChannel();
        }
    }

    /// <summary>
    /// One channel field per service contract; all stay null until ProxyMgr.Open assigns them.
    /// </summary>
    public class ProxySet
    {
        public IAccessControlServer AccessControlServer;
        public IActivityServer ActivityServer;
        public IAuthenticationServer AuthenticationServer;
        public ICodeServer CodeServer;
        public IConsentServer ConsentServer;
        public IConversationServer ConversationServer;
        public IDigiROPServer DigiROPServer;
        public IEFormServer EFormServer;
        public ILogServer LogServer;
        public IMessageServer MessageServer;
        public IOperationServer OperationServer;
        public IOrganizationServer OrganizationServer;
        public IPatientRegisterServer PatientRegisterServer;
        public IProviderServer ProviderServer;
        public IRepositoryServer RepositoryServer;
        public ISiteServer SiteServer;
    }


    /// <summary>
    /// Reads through to Proxies on every access, so channels replaced by a later Open or a swapped
    /// Proxies set show up at once; the virtual properties let a subclass supply other
    /// implementations.
    /// </summary>
    public class ProxyFacade
    {
        public ProxySet Proxies;


        public ProxyFacade(ProxySet proxies)
        {
            this.Proxies = proxies;
        }

        public virtual IAccessControlServer AccessControlServer { get => Proxies.AccessControlServer; }
        public virtual IActivityServer ActivityServer { get => Proxies.ActivityServer; }
        public virtual IAuthenticationServer AuthenticationServer { get => Proxies.AuthenticationServer; }
        public virtual ICodeServer CodeServer { get => Proxies.CodeServer; }
        public virtual IConsentServer ConsentServer { get => Proxies.ConsentServer; }
        public virtual IConversationServer ConversationServer { get => Proxies.ConversationServer; }
        public virtual IDigiROPServer DigiROPServer { get => Proxies.DigiROPServer; }
        public virtual IEFormServer EFormServer { get => Proxies.EFormServer; }
        public virtual ILogServer LogServer { get => Proxies.LogServer; }
        public virtual IMessageServer MessageServer { get => Proxies.MessageServer; }
        public virtual IOperationServer OperationServer { get => Proxies.OperationServer; }
        public virtual IOrganizationServer OrganizationServer { get => Proxies.OrganizationServer; }
        public virtual IPatientRegisterServer PatientRegisterServer { get => Proxies.PatientRegisterServer; }
        public virtual IProviderServer ProviderServer { get => Proxies.ProviderServer; }
        public virtual IRepositoryServer RepositoryServer { get => Proxies.RepositoryServer; }
        public virtual ISiteServer SiteServer { get => Proxies.SiteServer; }

    }

    public class ProxyMgr
    {
        public string UrlRoot { get; set; }

        /// <summary>
        /// Created once with the manager and filled in place by Open, so a set that Get handed out
        /// earlier also receives the new channels.
        /// </summary>
        public ProxySet Proxies = new ProxySet();


        public ProxyMgr(string urlRoot = null)
        {
            UrlRoot = urlRoot;
        }

        // For the moment, one shared proxy, regardless of provider
        public ProxySet Get(string provider)
        {
            return Proxies;
        }

        /// <summary>
        /// Adds a slash only when the root lacks one: "a/b" and "a/b/" both give
        /// "a/b/CodeServer.svc" for CodeServer. A null or empty root yields just "CodeServer.svc".
        /// </summary>
        public static string ToUrl(string url_root, string short_server_name)
        {
            if (!string.IsNullOrEmpty(url_root) && url_root[url_root.Length - 1] != '/') url_root += "/";
            return url_root + short_server_name + ".svc";
        }

        /// <summary>
        /// A non-empty argument replaces UrlRoot first. With no root at all, nothing is created and
        /// earlier channels remain. Otherwise all sixteen fields get new channels, each with the
        /// default timeout and no client certificate.
        /// </summary>
        public virtual void Open(string urlRoot = null)
        {
            if (!string.IsNullOrEmpty(urlRoot)) UrlRoot = urlRoot;

            if (!string.IsNullOrEmpty(UrlRoot))
            {
                Proxies.AccessControlServer = Proxy.CreateProxy<IAccessControlServer>(ToUrl(UrlRoot, "AccessControlServer"));
                Proxies.ActivityServer = Proxy.CreateProxy<IActivityServer>(ToUrl(UrlRoot, "ActivityServer"));
                Proxies.AuthenticationServer = Proxy.CreateProxy<IAuthenticationServer>(ToUrl(UrlRoot, "AuthenticationServer"));
                Proxies.CodeServer = Proxy.CreateProxy<ICodeServer>(ToUrl(UrlRoot, "CodeServer"));
                Proxies.ConsentServer = Proxy.CreateProxy<IConsentServer>(ToUrl(UrlRoot, "ConsentServer"));
                Proxies.ConversationServer = Proxy.CreateProxy<IConversationServer>(ToUrl(UrlRoot, "ConversationServer"));
                Proxies.DigiROPServer = Proxy.CreateProxy<IDigiROPServer>(ToUrl(UrlRoot, "DigiROPServer"));
                Proxies.EFormServer = Proxy.CreateProxy<IEFormServer>(ToUrl(UrlRoot, "EFormServer"));
                Proxies.LogServer = Proxy.CreateProxy<ILogServer>(ToUrl(UrlRoot, "LogServer"));
                Proxies.MessageServer = Proxy.CreateProxy<IMessageServer>(ToUrl(UrlRoot, "MessageServer"));
                Proxies.OperationServer = Proxy.CreateProxy<IOperationServer>(ToUrl(UrlRoot, "OperationServer"));
                Proxies.OrganizationServer = Proxy.CreateProxy<IOrganizationServer>(ToUrl(UrlRoot, "OrganizationServer"));
                Proxies.PatientRegisterServer = Proxy.CreateProxy<IPatientRegisterServer>(ToUrl(UrlRoot, "PatientRegisterServer"));
                Proxies.ProviderServer = Proxy.CreateProxy<IProviderServer>(ToUrl(UrlRoot, "ProviderServer"));
                Proxies.RepositoryServer = Proxy.CreateProxy<IRepositoryServer>(ToUrl(UrlRoot, "RepositoryServer"));
                Proxies.SiteServer = Proxy.CreateProxy<ISiteServer>(ToUrl(UrlRoot, "SiteServer"));
            }
        }
    }
}
