/*
 * Connects a named application to a server and logs its user in. The constructor finds the
 * per-user application directory and loads settings from hope.ini there. TryLogIn opens a proxy
 * and builds a new client, pings the site server and then the authentication server, then gets a
 * token (saved, from a pairing code, or passed in), logs in and looks up the session user as a
 * patient or practitioner. Tokens are stored encrypted per provider through ProtectedDataUtil, and
 * each TryLogIn call resets the flags, users and message it reports.
 */
using System;
using System.IO;
using HOPE.Types;

namespace HOPE.Util
{
    public class ApplicationConnector
    {
        public String UrlRoot
        {
            get { return Config.UrlRoot; }
        }
        public String Provider
        {
            get { return Config.Provider; }
        }

        /// <summary>
        /// Null until TryLogIn has created a client.
        /// </summary>
        public Context Ctx
        {
            get { return Client?.Ctx; }
        }
        public Boolean HasServers
        {
            get { return Client?.SiteServer != null; }
        }

        /// <summary>
        /// Set by TryLogIn once the site server ping returns a non-empty reply.
        /// </summary>
        public Boolean CanPingServer { get; protected set; }
        /// <summary>
        /// True only when the authentication server call during TryLogIn did not throw.
        /// </summary>
        public Boolean CanPingProvider { get; protected set; }

        public HOPEClientConfig Config { get; protected set; }
        public HOPEClient Client = null;
        public Patient PatientUser;
        public Practitioner PractitionerUser;
        public ApplicationDirectoryUtil applUtil;
        /// <summary>
        /// Holds the exception text from the last failed TryLogIn; it is cleared at the start of
        /// each attempt.
        /// </summary>
        public String Msg = "";

        public ApplicationConnector(String application)
        {
            applUtil = new ApplicationDirectoryUtil(application);
            Config = new HOPEClientConfig(false);
            // Reading ConfigFilename creates the application directory if it is missing, so the
            // settings path always has a folder.
            Config.SetFromFile(ConfigFilename);
        }
        public String ConfigFilename
        {
            get
            {
                return Path.Combine(applUtil.ApplicationDirectory, "hope.ini");
            }
        }
        /// <summary>
        /// The token file name is built from Config.Provider, so changing the provider here also
        /// changes which token TryLoadToken and SaveToken use.
        /// </summary>
        public void Save(String url, String provider)
        {
            Config.UrlRoot = url;
            Config.Provider = provider;
            Config.Save();
        }
        /// <summary>
        /// Returns null when there is no token file for the provider or it cannot be decrypted.
        /// </summary>
        public String TryLoadToken()
        {
            ProtectedDataUtil pdu = new ProtectedDataUtil(applUtil.Application, Config.Provider);
            return pdu.GetToken();
        }
        public void SaveToken(String token)
        {
            ProtectedDataUtil pdu = new ProtectedDataUtil(applUtil.Application, Config.Provider);
            pdu.SetToken(token);
        }

        public Boolean IsLoggedIn
        {
            get { return (Client != null) && Client.IsLoggedIn; }
        }

        /// <summary>
        /// An empty argument uses the saved token, a string of at most six characters is treated as
        /// a pairing code, and anything longer is used as the token itself.
        /// </summary>
        public Boolean TryLogIn(String pcc_or_token = null)
        {
            try
            {
                // The previous results are cleared first so that a failed attempt does not leave
                // an earlier user or flags in place.
                PatientUser = null;
                PractitionerUser = null;

                Msg = "";
                CanPingServer = false;
                CanPingProvider = false;

                ProxyMgr ProxMgr = new ProxyMgr(Config.UrlRoot);
                ProxMgr.Open(null);
                // A new client replaces the old one on every call, so IsLoggedIn reflects only
                // this attempt.
                Client = new HOPEClient(ProxMgr, Config.Provider, LanguageCodes.sv);

                //---------------------------

                if (Client.SiteServer != null)
                {
                    string ping = Client.SiteServer.Ping();
                    if (!String.IsNullOrEmpty(ping))
                    {
                        CanPingServer = true;
                        //---------------------
                        // check if Authentication Server works
                        try
                        {
                            // The result is ignored; the call serves only as a reachability probe,
                            // and any exception leaves CanPingProvider false.
                            Client.AuthenticationServer.IsLoggedIn(Client.Ctx);
                            CanPingProvider = true;
                        }
                        catch (Exception)
                        {
                        }

                        //---------------------
                        if (CanPingProvider)
                        {
                            String token = "";
                            if (String.IsNullOrEmpty(pcc_or_token))
                            {
                                token = TryLoadToken();
                            }
                            else if (pcc_or_token.Length <= 6)
                            {
                                // For example, "123456" is sent for verification and swapped for a
                                // token, while a 40-character string takes the branch below.
                                token = Client.VerifyPairingCode(pcc_or_token);
                                // The token is saved before the login, so the stored token is
                                // replaced even if the login that follows fails.
                                SaveToken(token);
                            }
                            else
                            {
                                token = pcc_or_token;
                                SaveToken(token);
                            }

                            // With no token, for example when no token file exists, the login is
                            // skipped.
                            if (!String.IsNullOrEmpty(token))
                            {
                                Client.LoginByToken(token);

                                if (Client.IsLoggedIn)
                                {
                                    // Each as-cast yields null unless the session user has that
                                    // type, so each lookup runs only when its cast succeeds.
                                    PatientRef pat_ref = Client.Session.userRef as PatientRef;
                                    PractitionerRef pr_ref = Client.Session.userRef as PractitionerRef;
                                    if (pat_ref != null)
                                        PatientUser = Client.PatientRegisterServer.Lookup(Client.Ctx, pat_ref);
                                    if (pr_ref != null)
                                        PractitionerUser = Client.OrganizationServer.LookupPractitioner(Client.Ctx, pr_ref);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure ends the attempt, and the flags set before it keep their values.
                Msg = e.ToString();
            }
            // The result comes from the client's state rather than from a local flag.
            return IsLoggedIn;
        }
    }
}
