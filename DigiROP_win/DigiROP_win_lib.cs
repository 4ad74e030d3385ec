/*
 * Starts the desktop client and holds shared actions that its dialogs call. Run prepares the
 * per-user DigiROP folder and its Temp subfolder, and shows the login dialog repeatedly until the
 * user cancels or the client reports a login. After a login it runs the patient selection window
 * as the main form, and it clears the temp folder on exit. CreateNewActivity proposes the next
 * examination or treatment for the current patient, and StartHelp and ShellOpen open a configured
 * address or any other target with the desktop's default program.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HOPE.Types;
using HOPE.Util;
using DigiROP.Util;

namespace DigiROP_win
{
    public static class DigiROP_win_lib
    {
        /// <summary>
        /// Passed to the activity dialog as the disclaimer only when a first examination is
        /// proposed.
        /// </summary>
        public const string DisclaimerText1 = "The medical clinical assessment shall always stand above the action suggested by the clinical decision support system.";
        
        public static void Run(DigiROPClient client)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                string myAppDataFolder = Path.Combine(appDataFolder, "DigiROP");

                Directory.CreateDirectory(myAppDataFolder);

                // Kept in the static field so the finally block below can clear this folder.
                TmpDirectory = Path.Combine(myAppDataFolder, "Temp");
                Directory.CreateDirectory(TmpDirectory);

                string tokenFileName = Path.Combine(myAppDataFolder, "Token");
                
                var loginMethods = client.GetLoginMethods(LoginRole.Practitioner);

                bool quit = false;
                while (!quit)
                {
                    var loginDlg = new LoginDlg(loginMethods, myAppDataFolder);
                    loginDlg.ShowDialog();
                    // Cancel ends the loop, and any other result without a login shows the dialog
                    // again.
                    quit = ( loginDlg.Result == LoginDlg.DialogResult.Cancel );
                    // A successful login takes precedence over the dialog result: the client is
                    // initialised, the patient selection form runs until it is closed, and the
                    // loop ends.
                    if ( client.IsLoggedIn )
                    {
                        client.Init();
                        
                        Application.Run(new PatientSelectionDlg());
                        quit = true;
                    }
                }
            }
            catch (Exception x)
            {
                // Any exception from setup, login or the patient window is shown to the user
                // instead of ending the process unhandled.
                AttentionDlg.Show(x);
            }
            finally
            {
                // Runs on every exit path. If the exception came before TmpDirectory was assigned,
                // its empty default is passed.
                ZALTANO.Printer.clearFolder(TmpDirectory);
            }
        }

        public static void CreateNewActivity(DigiROPClient UserClient)
        {
            var patient = UserClient?.CurrentPatient;

            if (patient is not null)
            {
                string noteText1 = "";
                string noteText2 = "";
                string disclaimer = "";

                var newActivity = UserClient.CreateEmptyActivity(HOPEActivityType.AP_Physical_Examination);
                // Starts as an activity set to now. The branches below replace the time, code and
                // title depending on what the patient requires.
                newActivity.start = new Time(TimeConverter.Now);

                var action = patient.RequiredAction();

                if (action == ROPPatient.ActionEnum.FirstExamination)
                {
                    Date recommendedDate = DigiROPActionAlgorithm.CalcRecommendedFirstExamination(patient?.GestationalAge, patient?.patient?.birthDate);
                    newActivity.start = new Time(recommendedDate);
                    newActivity.code = HOPEActivityType.AP_Physical_Examination;
                    newActivity.title = DigiROPClient.ROPExaminationTitle;
                    noteText1 = "Algorithm for first examination";
                    disclaimer = DisclaimerText1;
                }
                else if (action == ROPPatient.ActionEnum.NewExamination || action == ROPPatient.ActionEnum.NewTreatment)
                {
                    // The cast requires that a last examination exists and that it reports a next
                    // activity time.
                    newActivity.start = new Time((DateTime)patient?.LastExamination()?.NextActivityTime());

                    if (action == ROPPatient.ActionEnum.NewExamination)
                    {
                        newActivity.code = HOPEActivityType.AP_Physical_Examination;
                        newActivity.title = DigiROPClient.ROPExaminationTitle;
                    }
                    if (action == ROPPatient.ActionEnum.NewTreatment)
                    {
                        newActivity.code = HOPEActivityType.AP_Physical_Treatment;
                        newActivity.title = DigiROPClient.ROPTreatmentTitle;
                    }
                    noteText1 = "Last examination";
                }

                // These warnings go to the second note and add to the proposal rather than replace
                // it. An incomplete or completed patient keeps the start time of now.
                if (action == ROPPatient.ActionEnum.IncompleteExamination)
                {
                    noteText2 += "Last examination is incomplete!\n";
                }
                if (action == ROPPatient.ActionEnum.Complete)
                {
                    noteText2 += "Patient is already completed!\n";
                }
                if (patient.UpcomingActivities().Count > 0)
                {
                    noteText2 += "There is already a scheduled activity for the patient!\n";
                }

                // Keeps only the date and adds half a day, so a start of 09:30 or 17:45 becomes
                // 12:00 on the same day.
                newActivity.start.value = newActivity.start.value.Date + TimeSpan.FromDays(0.5d); // noon per default

                EditActivityDlg.Show(newActivity, false, noteText1, noteText2, disclaimer);
            }
        }

        
        static public void StartHelp(DigiROPClient UserClient)
        {
            string url = UserClient.LookupSetting("digirop.HelpURL");
            
            try
            {
                // Exceptions from starting the viewer are caught and discarded, so a failed help
                // start shows no message.
                ShellOpen(url);
            }
            catch (System.Exception)
            {
                
            }
        }

        /// <summary>
        /// Opens a web address or file with the program the desktop associates with it, as
        /// Process.Start does on Windows. Mono's Process.Start (6.8, as Debian builds it) starts only
        /// programs and fails on an address or a document, so on Linux it starts the desktop's opener
        /// xdg-open with the target.
        /// </summary>
        static public System.Diagnostics.Process ShellOpen(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return System.Diagnostics.Process.Start("xdg-open", "\"" + target + "\"");
            return System.Diagnostics.Process.Start(target);
        }

        /// <summary>
        /// Stays empty until Run assigns the Temp folder under the user's application data.
        /// </summary>
        static public string TmpDirectory = "";
    }
}
