/*
 * Drives the patient overview dialog and the patient banner against the StandIn server. Each test
 * logs in a new client, saves a patient with an examination, builds the dialog and calls its
 * private handlers by reflection through Ui. Modal dialogs that a handler opens are answered by
 * callbacks registered before the call; these read what is shown and close the dialog. Results are
 * checked on the controls and in the server's store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DigiROP.Util;
using DigiROP_win;
using HOPE.Types;
using HOPE.Util;
using Xunit;
using Assert = Xunit.Assert;
using Label = System.Windows.Forms.Label;

namespace DigiROP.Tests
{
    /// <summary>The patient overview's print, SwedROP, tabs and image viewer against the stand-in.</summary>
    public class OverviewTests
    {
        /// <summary>A logged-in client and a saved patient with one examination (right eye stage 2 zone II, diagnosis H35.1).</summary>
        static ROPPatientHdl PatientWithExamination(out DigiROPClient client, string given = "Olle")
        {
            client = StandIn.NewClient();
            client.DemoLogin();
            // The family name gets a random six-character suffix, and the identifier gets four
            // random digits after a fixed date prefix.
            var rp = new ROPPatient(new Patient { guid = Guid.NewGuid().ToString(), name = new HumanName("Overview" + Guid.NewGuid().ToString("N").Substring(0, 6), given),
                identifier = new Identifier("20261101" + new Random().Next(1000, 9999)), active = true, gender = Gender.male, birthDate = Date.ToDate(DateTime.Today.AddDays(-40)) });
            rp.GestationalAge = new Age(25, 3);
            rp.BirthWeight = 720;
            var hdl = StandIn.Save(client, rp);
            // The examination is dated a day before the server's now. It is tied to the client's
            // current subject, which the test expects to be the patient just saved.
            var obs = new Observation { code = ROPObservationCodes.ROPExamination, effective = client.ProviderNow.AddDays(-1), status = Observation.Status.final,
                                        subject = client.CurrentCtx.subject, performer = client.UserRef, author = client.UserRef };
            obs.SetStage(SideEnum.Right, AspectEnum.Nasal, StageCode.Stage_2);
            obs.SetZone(SideEnum.Right, AspectEnum.Nasal, ZoneCode.Zone_II);
            obs.SetDiagnosisList(new List<Code> { new Code("H35.1") });
            // An empty examination activity is saved first, and the observation is then saved as
            // its outcome.
            client.SaveOutcome(client.SaveActivity(client.CreateEmptyActivity(HOPEActivityType.AP_Physical_Examination)), obs);
            return hdl;
        }

        /// <summary>
        /// Registers a callback for the next ShowTextDlg that copies its private m_text and closes
        /// it, then runs the named handler. The result stays null if no such dialog opened.
        /// </summary>
        static string ShownText(PatientOverviewDlg dlg, string handler)
        {
            string text = null;
            Ui.Answer<ShowTextDlg>(d => { text = Ui.Get<string>(d, "m_text"); d.Close(); }, () => Ui.Call(dlg, handler));
            return text;
        }

        [Fact]
        public void Print_WholePatientWithMatrix_OrSelectedRowAlone()
        {
            var hdl = PatientWithExamination(out var client);
            using (var dlg = new PatientOverviewDlg(new[] { hdl }))
            {
                // With no row selected, print covers the whole patient: the header, the matrix
                // with both eye columns, the last examination with stage and zone per aspect, and
                // the diagnosis text.
                string report = ShownText(dlg, "but_print_Click");
                Assert.Contains("Patient  : " + hdl.Obj.patient.identifier + " Olle " + hdl.Obj.patient.name.family, report);
                Assert.Matches(@"\| Right eye +\| Left eye", report);
                Assert.Contains("------ LAST examination/treatment ------", report);
                Assert.Contains("Nasal    Stage: 2  Zone: II", report);
                Assert.Contains("Diagnosis: Retinopathy of prematurity (H35.1)", report);

                // Showing the dialog gives the list a window, so setting the selection takes
                // effect. A selected row prints that examination alone, without the matrix or
                // comments.
                dlg.Show();
                var list = Ui.Get<ListView>(dlg, "lst_exam");
                list.Items[0].Selected = true;
                string single = ShownText(dlg, "but_print_Click");
                Assert.Contains("------ SINGLE examination/treatment ------", single);
                Assert.DoesNotContain("| Right eye", single);
                Assert.DoesNotContain("------ Comments ------", single);
            }
        }

        [Fact]
        public void SwedROP_YesSendsAndMarksPatient_ShowXmlIsReadableAndRaw()
        {
            var hdl = PatientWithExamination(out var client);
            using (var dlg = new PatientOverviewDlg(new[] { hdl }))
            {
                string message = null;
                // The calls nest: the innermost clicks SwedROP, the AreYouSureDlg callback answers
                // yes, and the AttentionDlg that follows gives its message. Registering also sets
                // LastSwedrop and turns the button to the right-eye colour.
                Ui.Answer<AttentionDlg>(a => { message = Ui.Get<Label>(a, "lbl_text").Text; a.Close(); },
                    () => Ui.Answer<AreYouSureDlg>(d => Ui.Call(d, "but_yes_Click"), () => Ui.Call(dlg, "but_swedrop_Click")));
                Assert.Equal("Patient successfully registered in SWEDROP", message);
                Assert.Contains(StandIn.Server.Store.Registrations, r => r.PatientGuid == hdl.Obj.patient.guid);
                Assert.NotNull(StandIn.Server.Store.Find(hdl.Obj.patient.guid).LastSwedrop);
                Assert.Equal(ROPColors.RightEye, Ui.Get<Button>(dlg, "but_swedrop").ForeColor);

                string xml = null;
                // Choosing show more instead of yes opens a text view with a readable field
                // listing, a dashed line and then the raw XML.
                Ui.Answer<AreYouSureDlg>(d => Ui.Call(d, "but_show_more_Click"), () => xml = ShownText(dlg, "but_swedrop_Click"));
                Assert.Matches(@"RegisteringClinic +:\s+: 51010", xml);
                Assert.Contains("------------------------", xml);
                Assert.Contains("<SwedROP><Patient id=\"" + hdl.Obj.patient.identifier.value + "\"", xml);
            }
        }

        [Fact]
        public void Tabs_SwitchPatientBannerAndList_SwPlusTogglesMark()
        {
            var first = PatientWithExamination(out var client, "First");
            // The out parameter is overwritten, so client is the one that saved the second
            // patient, and the admission below is created through it.
            var second = PatientWithExamination(out client, "Second");
            var admission = client.CreateEmptyActivity(HOPEActivityType.PC_Admission);
            admission.extra = new string[0];   // names no ward
            client.SaveActivity(admission);
            using (var dlg = new PatientOverviewDlg(new[] { first, second }))
            {
                dlg.Show();
                // The mark button toggles: this first click marks the first tab's patient and
                // colours the button.
                Ui.Call(dlg, "but_mark_as_swedroped_Click");
                Assert.NotNull(StandIn.Server.Store.Find(first.Obj.patient.guid).LastSwedrop);
                Assert.Equal(ROPColors.RightEye, Ui.Get<Button>(dlg, "but_swedrop").ForeColor);

                // Switching tab makes the second patient current on the client. The button colour
                // resets because that patient is unmarked, and the list fills with that patient's
                // two rows.
                Ui.Get<TabControl>(dlg, "tabControl1").SelectedIndex = 1;
                Assert.Equal(second.Obj.patient.guid, client.CurrentPatient.patient.guid);
                Assert.Equal(System.Drawing.SystemColors.Window, Ui.Get<Button>(dlg, "but_swedrop").ForeColor);
                Assert.Equal(2, Ui.Get<ListView>(dlg, "lst_exam").Items.Count);

                Ui.Get<TabControl>(dlg, "tabControl1").SelectedIndex = 0;
                // A second click on the first tab clears the mark.
                Ui.Call(dlg, "but_mark_as_swedroped_Click");
                Assert.Null(StandIn.Server.Store.Find(first.Obj.patient.guid).LastSwedrop);
                Assert.Equal(System.Drawing.SystemColors.Window, Ui.Get<Button>(dlg, "but_swedrop").ForeColor);
            }
        }

        [Fact]
        public void ExamList_SortedByColumn_KeepsTheSelectedRowWhenRedrawn()
        {
            var hdl = PatientWithExamination(out var client);
            var earlier = new Observation { code = ROPObservationCodes.ROPExamination, effective = client.ProviderNow.AddDays(-8), status = Observation.Status.final,
                                            subject = client.CurrentCtx.subject, performer = client.UserRef, author = client.UserRef };
            // A second examination eight days earlier gives the list two rows to reorder.
            client.SaveOutcome(client.SaveActivity(client.CreateEmptyActivity(HOPEActivityType.AP_Physical_Examination)), earlier);
            using (var dlg = new PatientOverviewDlg(new[] { hdl }))
            {
                dlg.Show();
                var list = Ui.Get<ListView>(dlg, "lst_exam");
                var ctrler = Ui.Get<ExamListCtrler>(dlg, "m_list_ctrler");
                for (int click = 0; click < 2; click++)
                {
                    // OnColumnClick is protected, so it is invoked by reflection to sort by the
                    // first column. The top row is selected and its observation remembered. Set
                    // then redraws the list, and the same observation must still be current. The
                    // loop repeats this for a second click.
                    typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { new ColumnClickEventArgs(0) });
                    list.Items[0].Selected = true;
                    var chosen = ctrler.Current2.lastObservation.guid;
                    ctrler.Set(client.CurrentPatient);
                    Assert.Equal(chosen, ctrler.Current2?.lastObservation.guid);
                }
            }
        }

        [Fact]
        public void Banner_WithoutPatient_DashesValuesKeepsWarningCaptions()
        {
            var hdl = PatientWithExamination(out var client);
            // With NEC set, the banner shows stage 2 from the right eye. Init with null dashes the
            // values, clears the score and greys the NEC caption, and a later Init shows the
            // caption again.
            hdl.Obj.NEC = YNCode.Yes;
            var banner = new PatientBannerCtrl();
            banner.Init(hdl.Obj);
            Assert.Equal("2", Ui.Get<Label>(banner, "lbl_wsr_stage").Text);
            banner.Init(null);
            Assert.Equal("-", Ui.Get<Label>(banner, "lbl_wsr_stage").Text);
            Assert.Null(banner.scoreCtrl1.Score);
            Assert.Equal(ROPColorScheme.PatientBannerDisabled.ForeColor, Ui.Get<Label>(banner, "lbl_NEC").ForeColor);
            banner.Init(hdl.Obj);
            Assert.Equal("NEC", Ui.Get<Label>(banner, "lbl_NEC").Text);
        }

        [Fact]
        public void Retcam_OpensViewerWithTokenForPatient()
        {
            var hdl = PatientWithExamination(out var client);
            // The desktop's opener, replaced for the test by one that writes down the address it gets.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The script writes its first argument to a file named after itself with .url added.
            // Its folder goes first on PATH, and PATH is restored in finally.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"$0.url\"\n");
            // WaitForExit makes sure the script is executable before the dialog runs it.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                using (var dlg = new PatientOverviewDlg(new[] { hdl }))
                    Ui.Call(dlg, "but_retcam_Click");
                string opened = Path.Combine(dir, "xdg-open.url");
                // The opener runs as another process and may finish after the click returns, so
                // the test polls up to 100 times 50 ms, about five seconds.
                for (int i = 0; i < 100 && !File.Exists(opened); i++) Thread.Sleep(50);
                string url = File.ReadAllText(opened).Trim();
                // The address is the service root with /HOPE_svc/ replaced by the viewer path and
                // a token. Fetching it must return this patient's image page.
                Assert.StartsWith(StandIn.UrlRoot.Replace("/HOPE_svc/", "/viewer/?token="), url);
                Assert.Contains("Images of patient " + hdl.Obj.patient.identifier.value, new WebClient().DownloadString(url));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }
    }
}
