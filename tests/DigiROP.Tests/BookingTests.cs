using System;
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
    /// <summary>Booking and editing the next activity (EditActivityDlg) against the stand-in.</summary>
    public class BookingTests
    {
        /// <summary>A logged-in client whose current patient, saved on the stand-in, has these birth data.</summary>
        static DigiROPClient Patient(string family, int ga_weeks, DateTime birth)
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            StandIn.SavePatient(client, family, new Age(ga_weeks, 0), birth);
            return client;
        }

        /// <summary>Runs body, answering the EditActivityDlg it opens with button; returns what the dialog showed.</summary>
        static string[] Booking(string button, Action body)
        {
            // Stays null if body never opens an EditActivityDlg, so a non-null result also shows
            // that the dialog appeared.
            string[] shown = null;
            Ui.Answer<EditActivityDlg>(d =>
            {
                // The order sets the indexes the tests read: 0 is the title, 1 the proposed time,
                // and 2 and 3 the two notes.
                shown = new[] { "lbl_title", "lbl_time", "lbl_note1", "lbl_disclaimer" }.Select(f => Ui.Get<System.Windows.Forms.Label>(d, f).Text).ToArray();
                Ui.Call(d, button);
            }, body);
            return shown;
        }

        /// <summary>The patient's next activity as the stand-in has it now.</summary>
        static Activity Stored(DigiROPClient client)
        {
            client.TouchCurrentPatient();
            return client.CurrentPatient.NextActivity();
        }

        [Fact]
        public void FirstExamination_ProposedByAlgorithm_CancelStoresNothing_SaveIsFoundAgain()
        {
            // GA 25+0: first examination at PMA 31+0, six weeks after birth, at noon.
            var client = Patient("Book" + Guid.NewGuid().ToString("N").Substring(0, 8), 25, new DateTime(2026, 12, 1));

            // Cancel must still show the dialog, yet leave the patient with no next activity.
            Assert.NotNull(Booking("but_cancel_Click", () => DigiROP_win_lib.CreateNewActivity(client)));
            Assert.Null(Stored(client));

            string[] shown = Booking("but_save_exit_Click", () => DigiROP_win_lib.CreateNewActivity(client));
            Assert.Equal("ROP Examination", shown[0]);
            // Birth on 2026-12-01 plus 42 days crosses December's 31 days: 30 days reach
            // 2026-12-31 and 12 more reach 2027-01-12.
            Assert.StartsWith("2027-01-12 12:00", shown[1]);
            Assert.Equal(new[] { "Algorithm for first examination", DigiROP_win_lib.DisclaimerText1 }, shown.Skip(2));
            var act = Stored(client);
            Assert.Equal(new DateTime(2027, 1, 12, 12, 0, 0), act.start.value);
            Assert.Equal(HOPEActivityType.AP_Physical_Examination, act.code);
        }

        /// <summary>A screening saved in the overview asks for the next step; the booking that follows proposes it.</summary>
        [Theory]
        [InlineData("Examination", 7, "ROP Examination")]
        [InlineData("Treatment", 2, "ROP Treatment")]
        public void AfterSavedScreening_ProposedFromLastExamination(string next, int days, string title)
        {
            var client = Patient("Screen" + Guid.NewGuid().ToString("N").Substring(0, 8), 24, new DateTime(2026, 11, 20));
            var overview = new PatientOverviewDlg(new[] { client.CurrentPatientHdl });
            Code code = next == "Examination" ? ActivityCode.Examination : ActivityCode.Treatment;

            string[] shown = null;
            // Clicking new examination in the overview opens the ScreeningDlg answered here.
            // Saving it with a next step then opens the EditActivityDlg that Booking answers, so
            // the two answers nest in that order.
            Ui.Answer<ScreeningDlg>(d =>
            {
                Ui.Get<NextActivityCtrl>(d, "nextActivityCtrl1").Value = new ROPNextActivity { NextActivityCode = code, NextActivityDays = days };
                Ui.Call(d, "but_save_exit_Click");
            }, () => shown = Booking("but_save_exit_Click", () => Ui.Call(overview, "but_new_exam_Click")));

            // The proposal is the last examination's date plus the chosen days, at noon. For
            // example, an examination at 2027-01-05 15:20 with 7 days gives 2027-01-12 12:00.
            DateTime expected = client.CurrentPatient.LastExamination().effective.AddDays(days).Date.AddHours(12);
            Assert.Equal(title, shown[0]);
            Assert.StartsWith(expected.ToString("yyyy-MM-dd HH:mm"), shown[1]);
            // Unlike a first booking, this proposal names the last examination as its source and
            // shows an empty disclaimer.
            Assert.Equal(new[] { "Last examination", "" }, shown.Skip(2));
            var act = Stored(client);
            Assert.Equal(expected, act.start.value);
            Assert.Equal(next == "Examination" ? HOPEActivityType.AP_Physical_Examination : HOPEActivityType.AP_Physical_Treatment, act.code);
            // Once the proposed step is booked, the patient needs no further action.
            Assert.Equal(ROPPatient.ActionEnum.None, client.CurrentPatient.RequiredAction());
        }

        [Fact]
        public void EditActivity_MovedAndStatusChanged_Saved()
        {
            // The random suffix keeps the family name unique, so the search below can take its
            // first row as this patient.
            string family = "Edit" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var client = Patient(family, 25, new DateTime(2026, 12, 1));
            Booking("but_save_exit_Click", () => DigiROP_win_lib.CreateNewActivity(client));

            var list = new PatientSelectionDlg();
            Ui.Get<TextBox>(list, "txt_search").Text = family;
            Ui.Call(list, "but_search_Click");
            var rows = Ui.Get<ListView>(list, "list_patient");
            _ = rows.Handle; // the selection is kept by the list's window, as when it is shown
            rows.Items[0].Selected = true;
            var moved = new DateTime(2027, 1, 13, 9, 30, 0);
            int n = Ui.Answer<EditActivityDlg>(d =>
            {
                // The time dialog opens from inside the activity dialog, so its answer is nested
                // in the outer one and must save before the status is set and the activity saved.
                Ui.Answer<SetTimeDlg>(s => { s.LocalTime = moved; Ui.Call(s, "but_save_exit_Click"); }, () => Ui.Call(d, "but_change_time_Click"));
                Ui.Get<ComboBox>(d, "cmb_status").SelectedItem = Activity.Status.scheduled;
                Ui.Call(d, "but_save_exit_Click");
            }, () => Ui.Call(list, "but_edit_activity_Click"));

            Assert.Equal(1, n);
            client.TouchCurrentPatient();
            // Editing must change the one booked activity in place rather than add a second one.
            var act = Assert.Single(client.CurrentPatient.activities);
            Assert.Equal(Activity.Status.scheduled, act.status);
            Assert.Equal(moved, act.start.value);
        }
    }
}
