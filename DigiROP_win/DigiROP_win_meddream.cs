/*
 * Opens an external image viewer for one patient after first fetching an access token. Show looks
 * up two service addresses from practitioner records and posts the patient ID to the token
 * service. If a token comes back, it opens the viewer address with the token as a query parameter
 * in the default program. Studies, StudyData and StudyItems only shape the JSON request body.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using System.Net.Http;
using System.Net.Http.Headers;
using DigiROP.Util;
using HOPE.Types;
using Newtonsoft.Json;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DigiROP_win
{
    public class MedDreamMgr
    {
        #region MEDDREAM EXTERNAL DISPLAY

        protected const string cnMedicolleID = "Medicolle";
        protected const string cnTokenServiceID = "TokenService";
        protected const string cnMedicollePgm = "Medicolle_LINK";
        protected const string cnMedicolleRpt = "Medicolle_RPT";

        protected static DigiROPClient UserClient { get { return DigiROPClient.Instance; } }

        public void Show(string id)
        {
            string tokenUriPath = GetUrl(cnTokenServiceID);

            var task = GetTokenAsync(tokenUriPath, id);

            // Blocks the calling thread until the request ends. GetTokenAsync uses
            // ConfigureAwait(false), so its continuations do not need this thread, which avoids a
            // deadlock when this is called from the UI thread.
            string token = task.GetAwaiter().GetResult();

            if (token != null)
            {
                var medicolleUrl = GetUrl(cnMedicolleID);
                medicolleUrl += $"?token={token}";
                m_retcam_process = DigiROP_win_lib.ShellOpen(medicolleUrl);
            } 
        }

        protected string GetUrl(string practionerID)
        {
            string url = string.Empty;

            // Each service address is stored as the first telecom entry of the practitioner found
            // by identifier. An unknown identifier, or one without telecom entries, yields an
            // empty string.
            var referralEntity = UserClient.OrganizationServer.LookupPractitionerByIdentifier(UserClient.CurrentCtx, practionerID);

            if (referralEntity != null)
            {
                var telecom = referralEntity.telecom;
                if (telecom != null && telecom.Length > 0)
                {
                    url = telecom[0].value;
                    // The trailing slash makes the relative path v3/generate append to the base
                    // address; without it, Uri resolution would replace the last path segment.
                    if (!url.EndsWith("/"))
                    {
                        url += "/";
                    }
                }
            }

            return url;
        }

        public async Task<string> GetTokenAsync(string url, string patientID)
        {
            using var client = new HttpClient();

            // An empty base address from GetUrl makes this Uri constructor throw.
            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("text/plain"));

            var studyItems = new StudyItems() { items = new Studies[] { new Studies(patientID) } };

            // Produces {"items":[{"studies":{"patient":id,"storage":"Pacs"}}]}, because Json.NET
            // also writes the get-only storage property.
            string json = JsonConvert.SerializeObject(studyItems);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            using HttpResponseMessage responseMessage = await client.PostAsync("v3/generate", content).ConfigureAwait(false);
            var response = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (responseMessage.IsSuccessStatusCode)
            {
                // The whole response body is used as the token. A non-success status returns null,
                // and Show then opens nothing.
                return response;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Holds the process started by the most recent Show that received a token.
        /// </summary>
        protected System.Diagnostics.Process m_retcam_process = null;

        #endregion
    }
    #region MEDDREAM Classes
    public class Studies
    {
        public Studies(string patientID) 
        { 
            studies = new StudyData(patientID); 
        }
        public StudyData studies { get; set; }
    }

    public class StudyData
    {
        public string patient { get; set; }
        public string storage => "Pacs";
        public StudyData(string patientID) { this.patient = patientID; }
    }

    public class StudyItems 
    { 
        public Studies[] items { get; set; } 
    }

    #endregion
}
