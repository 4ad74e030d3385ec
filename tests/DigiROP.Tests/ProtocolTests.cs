/*
 * Drives the patient overview window through its screening and treatment dialogs and checks what
 * the StandIn server stores and what the overview's exam list shows. Each test makes a new client
 * with a demo login, saves one patient and opens that patient's overview. Nested Ui.Answer calls
 * then handle each modal dialog that an overview handler opens. The innermost body runs the
 * handler, and each outer Answer handles the windows opened after it, in turn. The tests then read
 * the stored patient back by guid from the server store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DigiROP.Util;
using DigiROP_win;
using DigiROP_win.Ctrl;
using HOPE.Types;
using HOPE.Util;
using Xunit;
using Assert = Xunit.Assert;

namespace DigiROP.Tests
{
    /// <summary>Screening and treatment protocols entered from the patient overview (issue 8).</summary>
    public class ProtocolTests
    {
        /// <summary>A patient (GA 26+0, born six weeks ago) saved on the stand-in, and its overview as Show > opens it.</summary>
        static PatientOverviewDlg Overview(DigiROPClient client, bool active, out string guid)
        {
            // SavePatient also makes this patient current on the client, which is why the tests
            // can later ask client.CurrentPatient for its required action.
            var hdl = StandIn.SavePatient(client, "Protocol", new Age(26, 0), DateTime.Today.AddDays(-42), active);
            guid = hdl.ObjRef().guid;
            // Shown non-modally so that the test thread returns and can call the overview's
            // handlers, which open modal dialogs of their own.
            var dlg = new PatientOverviewDlg(new List<ROPPatientHdl> { hdl });
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// Searches only the direct child buttons and matches the exact text; First throws if no
        /// button has that text.
        /// </summary>
        static void Click(Control parent, string text) => parent.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();

        /// <summary>Stage and zone of both aspects of one eye, as the user picks them.</summary>
        static SingleEyeProtocolCtrl Eye(ScreeningDlg dlg, string eye, string stage, string zone)
        {
            // Both aspects get the same stage and zone, so the asserts below may check either
            // aspect.
            var ctrl = Ui.Get<SingleEyeProtocolCtrl>(dlg, eye);
            foreach (var aspect in new[] { "stageCtrl_nasal", "stageCtrl_temporal" })
            {
                Click(Ui.Get<StageCtrl>(ctrl, aspect), stage);
                Click(Ui.Get<StageCtrl>(ctrl, aspect), zone);
            }
            return ctrl;
        }

        /// <summary>
        /// The treatment dialog shows its screening part first, from Load; its own answer waits until
        /// that part is answered.
        /// </summary>
        static Action<TreatmentProtocolDlg> AfterScreening(Action<TreatmentProtocolDlg> answer) => d =>
        {
            // Ui.Answer hands the treatment dialog over as soon as it is visible, while its
            // screening part may still be open. This timer polls every 50 ms until that part's
            // Result leaves Undefined.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                if (Ui.Get<ScreeningDlg>(d, "m_screeningDlg").Result == ScreeningDlg.DialogResult.Undefined) return;
                // Disposed before answer runs so that no later tick can call answer a second time.
                timer.Dispose();
                answer(d);
            };
            timer.Start();
        };

        /// <summary>
        /// Gives the texts of every column of row i, first column included, so callers skip or
        /// index from that.
        /// </summary>
        static string[] Row(PatientOverviewDlg dlg, int i) =>
            Ui.Get<ListView>(dlg, "lst_exam").Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

        [Fact]
        public void Screening_SavedWithScore_ProposesBooking_ReadBack()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            var overview = Overview(client, true, out string guid);

            // The new-exam handler opens the ScreeningDlg. Saving it with Treatment as the next
            // activity opens one EditActivityDlg to propose a booking, which is cancelled;
            // proposals counts those dialogs.
            int proposals = Ui.Answer<EditActivityDlg>(d => Ui.Call(d, "but_cancel_Click"), () => Ui.Answer<ScreeningDlg>(d =>
            {
                var right = Eye(d, "eyeProtocolCtrl_R", "3", "I");
                Click(Ui.Get<OptionCtrl>(right, "option_Ctrl"), "Plus");
                Eye(d, "eyeProtocolCtrl_L", "0", "II");
                Click(Ui.Get<NextActivityCtrl>(d, "nextActivityCtrl1"), "Treatment");
                Ui.Get<RichTextBox>(d, "rtxt_comments").Text = "plus disease";
                Ui.Call(d, "but_save_exit_Click");
            }, () => Ui.Call(overview, "but_new_exam_Click")));
            Assert.Equal(1, proposals);

            // Because the booking was cancelled, only the examination activity is stored.
            var stored = StandIn.Server.Store.Find(guid);
            var activity = Assert.Single(stored.activities);
            Assert.Equal(HOPEActivityType.AP_Physical_Examination, activity.code);
            var obs = Assert.Single(stored.observations);
            // The activity's single outcome reference is the saved observation.
            Assert.Equal(obs.guid, activity.outcomeReference.Single().guid);
            Assert.Equal(Observation.Status.final, obs.status);
            Assert.Equal(StageCode.Stage_3, obs.Stage(SideEnum.Right, AspectEnum.Temporal));
            Assert.Equal(ZoneCode.Zone_I, obs.Zone(SideEnum.Right, AspectEnum.Nasal));
            Assert.Equal(OptionCode.Plus, obs.Option(SideEnum.Right));
            Assert.Equal(ZoneCode.Zone_II, obs.Zone(SideEnum.Left, AspectEnum.Temporal));
            Assert.Equal(18, obs.GetROPScore());
            Assert.Equal(ActivityCode.Treatment, obs.NextActivity().NextActivityCode);
            Assert.Equal("plus disease", obs.Comment());

            // Skipping the first two columns leaves the score (18), then the right eye's stage and
            // zone for both aspects, then its Plus option. An empty left option follows, then the
            // left eye's stages and zones.
            Assert.Equal(new[] { "18", "3", "I", "3", "I", "Plus", "", "0", "II", "0", "II" }, Row(overview, 0).Skip(2).Take(11));
            // A Treatment next activity leaves the patient with NewTreatment as the required
            // action.
            Assert.Equal(ROPPatient.ActionEnum.NewTreatment, client.CurrentPatient.RequiredAction());

            // Selecting the row first makes edit_item_event reopen this exam rather than start a
            // new one.
            Ui.Get<ListView>(overview, "lst_exam").Items[0].Selected = true;
            int?[] scores = null;
            Assert.Equal(1, Ui.Answer<ScreeningDlg>(d =>
            {
                scores = new[] { "eyeProtocolCtrl_R", "eyeProtocolCtrl_L" }.Select(e => Ui.Get<ScoreCtrl>(Ui.Get<SingleEyeProtocolCtrl>(d, e), "scoreCtrl1").Score).ToArray();
                Ui.Call(d, "but_cancel_Click");
            }, () => Ui.Call(overview, "edit_item_event")));
            // Reopened, the dialog scores the right eye 18 again and the left eye, at stage 0, as
            // 0.
            Assert.Equal(new int?[] { 18, 0 }, scores);
            overview.Dispose();
        }

        [Fact]
        public void Treatment_SavedOnTheBookedTreatment_WithItsDetails()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            var overview = Overview(client, true, out string guid);
            // Booked 20 hours ahead in provider time before the treatment starts. The assert on
            // the activity guid shows the treatment is saved on this booking and no new activity
            // is made.
            var booked = client.CreateEmptyActivity(HOPEActivityType.AP_Physical_Treatment);
            booked.start = client.ProviderNow.AddHours(20);
            client.SaveActivity(booked);

            Ui.Answer<TreatmentProtocolDlg>(AfterScreening(d =>
            {
                var right = Ui.Get<SingleEyeTreatmentProtocolCtrl>(d, "RightEyeCtrl");
                // Ticks the first diagnosis checkbox, which the asserts below expect to match the
                // coding of the client's first right-eye treatment code.
                Ui.Get<Panel>(right, "pnl_codes").Controls.OfType<CheckBox>().First().Checked = true;
                Click(right, "Laser");
                Click(Ui.Get<GroupBox>(right, "grp_laser"), "Diode");
                Ui.Get<TextBox>(right, "txt_spots").Text = "1200";
                Ui.Call(d, "but_save_exit_Click");
            }), () => Ui.Answer<ScreeningDlg>(d =>
            {
                Eye(d, "eyeProtocolCtrl_R", "3", "I");
                Ui.Call(d, "but_save_exit_Click");
            }, () => Ui.Call(overview, "but_new_treatment_Click")));

            var stored = StandIn.Server.Store.Find(guid);
            var activity = Assert.Single(stored.activities);
            Assert.Equal(booked.guid, activity.guid);
            var obs = Assert.Single(stored.observations);
            Assert.Equal(obs.guid, activity.outcomeReference.Single().guid);
            Assert.Equal(ROPObservationCodes.ROPTreatment, obs.code);
            Assert.Equal(Observation.Status.final, obs.status);
            Assert.Equal(StageCode.Stage_3, obs.Stage(SideEnum.Right, AspectEnum.Nasal));
            Assert.Equal(client.TreatmentCodes(SideEnum.Right).concepts[0].coding, Assert.Single(obs.DiagnosisList()));
            Assert.Equal(TreatmentCode.Laser, obs.TreatmentType(SideEnum.Right));
            Assert.Equal(LaserTreatmentCode.Diode, obs.LaserTreatmentType(SideEnum.Right));
            Assert.Equal(1200, obs.LaserNbrSpots(SideEnum.Right));
            // The row's last column names the treatment.
            Assert.Equal("Treatment", Row(overview, 0).Last());
            overview.Dispose();
        }

        [Fact]
        public void InactivePatient_BlankProtocolDueToDeath_SavedThenRemoved()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            // The patient is saved as inactive.
            var overview = Overview(client, false, out string guid);

            bool removable = false;
            int proposals = Ui.Answer<EditActivityDlg>(d => Ui.Call(d, "but_cancel_Click"), () => Ui.Answer<ScreeningDlg>(d =>
            {
                // Read while the dialog is open, because the visibility is only asserted after the
                // dialog has closed.
                removable = Ui.Get<Button>(d, "but_remove").Visible;
                Ui.Get<CheckBox>(d, "cb_deceased").Checked = true;
                Ui.Call(d, "but_save_exit_Click");
            }, () => Ui.Call(overview, "but_new_exam_Click")));

            Assert.True(removable);
            // No stage and no next activity: stored without a score, left incomplete, no booking proposed.
            Assert.Equal(0, proposals);
            var stored = StandIn.Server.Store.Find(guid);
            // Ticking the deceased box is stored on the patient record, not only on the
            // observation.
            Assert.True(stored.Deceased);
            var obs = Assert.Single(stored.observations);
            Assert.Null(obs.GetROPScore());
            // Even an incomplete exam keeps its activity.
            Assert.Single(stored.activities);
            Assert.Equal(ROPPatient.ActionEnum.IncompleteExamination, client.CurrentPatient.RequiredAction());

            Ui.Get<ListView>(overview, "lst_exam").Items[0].Selected = true;
            // Remove on the reopened exam brings up two AreYouSureDlg windows, each answered yes.
            // The observation, its activity and the list row are gone afterwards.
            int asked = Ui.Answer<AreYouSureDlg>(d => Ui.Call(d, "but_yes_Click"),
                () => Ui.Answer<ScreeningDlg>(d => Ui.Call(d, "but_remove_Click"), () => Ui.Call(overview, "edit_item_event")));
            Assert.Equal(2, asked);
            stored = StandIn.Server.Store.Find(guid);
            Assert.Empty(stored.observations);
            Assert.Empty(stored.activities);
            Assert.Empty(Ui.Get<ListView>(overview, "lst_exam").Items);
            overview.Dispose();
        }
    }
}
