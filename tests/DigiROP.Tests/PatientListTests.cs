/*
 * Exercises the patient list dialog and the patient record dialog against the StandIn server. Each
 * test logs in a new client and stores patients with fresh family names and personal numbers, so
 * searches by them find that test's own patients. It then sets the filter controls and clicks
 * handlers through Ui. Dialogs opened by a click are answered by callbacks set up before it.
 * Results are read from list columns or straight from the server's store.
 */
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
    /// <summary>The patient list (PatientSelectionDlg) and the patient record (EditPatientDlg) on the stand-in.</summary>
    public class PatientListTests
    {
        /// <summary>
        /// Eight hex characters from a new Guid set the name apart. Stored relies on that because
        /// it expects at most one match.
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>A personal number yyyymmddnnnn no other test uses.</summary>
        static string NewNumber()
        {
            // Seeding from a new Guid gives each call its own sequence. Days stop at 28, so every
            // month gives a real date.
            var r = new Random(Guid.NewGuid().GetHashCode());
            return "2025" + r.Next(1, 13).ToString("00") + r.Next(1, 29).ToString("00") + r.Next(0, 10000).ToString("0000");
        }

        static ROPPatientHdl Store(DigiROPClient client, string given, string family, string number, bool active, string location)
        {
            // The display form has a hyphen after the eight date digits, the form the list shows.
            var rp = new ROPPatient(new Patient { name = new HumanName(family, given), identifier = new Identifier(number), identifierDisplay = number.Insert(8, "-"), active = active });
            rp.LocationCode = new Code(location, "HOPE.Location");
            rp.BirthWeight = 720;
            return StandIn.Save(client, rp);
        }

        /// <summary>
        /// SingleOrDefault returns null when nothing was saved under the family name and throws if
        /// two patients share it.
        /// </summary>
        static ROPPatient Stored(string family) => StandIn.Server.Store.Patients.Values.SingleOrDefault(p => p.patient.name?.family == family);

        static string[] Rows(PatientSelectionDlg dlg, int column) =>
            Ui.Get<ListView>(dlg, "list_patient").Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();

        /// <summary>
        /// All four filters are set before each search, so no earlier state carries over. The given
        /// names in column 1 are sorted so that comparisons ignore list order.
        /// </summary>
        static string[] Search(PatientSelectionDlg dlg, string text, bool active_only, bool today_only, bool on_location)
        {
            Ui.Get<TextBox>(dlg, "txt_search").Text = text;
            Ui.Get<CheckBox>(dlg, "cb_active_only").Checked = active_only;
            Ui.Get<CheckBox>(dlg, "cb_today_only").Checked = today_only;
            Ui.Get<CheckBox>(dlg, "cb_location").Checked = on_location;
            Ui.Call(dlg, "but_search_Click");
            return Rows(dlg, 1).OrderBy(s => s).ToArray();
        }

        /// <summary>Runs New patient; answer fills the EditPatientDlg and must close it.</summary>
        static void NewPatient(PatientSelectionDlg dlg, Action<EditPatientDlg> answer) =>
            Ui.Answer<AttentionDlg>(d => d.Close(), () => Ui.Answer(answer, () => Ui.Call(dlg, "but_new_patient_Click")));

        static void Names(EditPatientDlg d, string given, string family, string number)
        {
            Ui.Get<TextBox>(d, "txt_given").Text = given;
            Ui.Get<TextBox>(d, "txt_family").Text = family;
            Ui.Get<TextBox>(d, "txt_identifier").Text = number;
        }

        [Fact]
        public void Search_EachFilter()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            string tag = Unique("Filter"), number = NewNumber();
            // Three patients share the tag: one active at NEO1 with an examination booked now, one
            // active at NEO2, and one inactive at NEO1. The booking follows the first Store, and
            // the test expects it to belong to that patient.
            Store(client, "Ward1", tag, number, true, "NEO1");
            var booked = client.CreateEmptyActivity(HOPEActivityType.AP_Physical_Examination);
            booked.start = new Time(TimeConverter.Now);
            client.SaveActivity(booked);
            Store(client, "Ward2", tag, NewNumber(), true, "NEO2");
            Store(client, "Inactive", tag, NewNumber(), false, "NEO1");

            var dlg = new PatientSelectionDlg();
            // The location filter must start at NEO1, since the location checks below depend on
            // it.
            Assert.Equal("NEO1", Ui.Get<ZALTANO.CodeSystemComboCtrler>(dlg, "m_location_ctrlr").SelectedCode()?.code);
            // No filter gives all three. Active only drops the inactive patient. Location keeps
            // the two at NEO1. Active plus today keeps only the patient booked today. The number
            // matches with or without its hyphen.
            Assert.Equal(new[] { "Inactive", "Ward1", "Ward2" }, Search(dlg, tag, false, false, false));
            Assert.Equal(new[] { "Ward1", "Ward2" }, Search(dlg, tag, true, false, false));
            Assert.Equal(new[] { "Inactive", "Ward1" }, Search(dlg, tag, false, false, true));
            Assert.Equal(new[] { "Ward1" }, Search(dlg, tag, true, true, false));
            Assert.Equal(new[] { "Ward1" }, Search(dlg, number, false, false, false));
            Assert.Equal(new[] { "Ward1" }, Search(dlg, number.Insert(8, "-"), false, false, false));
            // Column 3 holds the hyphenated number and column 10 the location's display name.
            Assert.Equal(new[] { number.Insert(8, "-") }, Rows(dlg, 3));
            Assert.Equal(new[] { "Neonatal ward 1" }, Rows(dlg, 10));

            Search(dlg, tag, false, false, false);
            // Of the three rows, exactly one has x in column 12.
            Assert.Equal(new[] { "", "", "x" }, Rows(dlg, 12).OrderBy(s => s).ToArray());
        }

        [Fact]
        public void NewPatient_SavedWithItsValues_FoundBySearch()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            string family = Unique("New"), number = NewNumber();
            var dlg = new PatientSelectionDlg();
            NewPatient(dlg, d =>
            {
                // The number is typed with its hyphen, and the store is expected to keep it
                // without the hyphen, with the hyphenated form as display.
                Names(d, "Eva", family, number.Insert(8, "-"));
                Ui.Get<ZALTANO.CodeSystemComboCtrler>(d, "m_gender_ctrlr").SetSelectedItem(Gender.female);
                Ui.Get<TextBox>(d, "txt_ga_weeks").Text = "25";
                Ui.Get<TextBox>(d, "txt_ga_days").Text = "3";
                Ui.Get<TextBox>(d, "txt_bw").Text = "720";
                Ui.Get<ZALTANO.DatePicker2>(d, "datePicker_birth").SetValue(new DateTime(2026, 12, 1));
                Ui.Get<YNCtrl>(d, "ynCtrl_multiple_birth").Value = YNCode.Yes;
                Ui.Get<YNCtrl>(d, "ynCtrl_nec").Value = YNCode.Yes;
                Ui.Get<ZALTANO.ComboCtrler<Code>>(d, "m_ivh_ctrlr").SetSelectedItem(IVHStageCode.Stage_2);
                Ui.Get<ZALTANO.CodeSystemComboCtrler>(d, "m_location_ctrlr").SetSelectedItem(client.LocationCode);
                Ui.Get<CheckBox>(d, "cb_home_care").Checked = true;
                // Save and exit must close the record dialog, as the NewPatient helper requires.
                Ui.Call(d, "but_save_exit_Click");
            });

            var p = Stored(family);
            Assert.Equal(number, p.patient.identifier.value);
            Assert.Equal(number.Insert(8, "-"), p.patient.identifierDisplay);
            Assert.Equal(Gender.female, p.patient.gender);
            Assert.Equal(new Age(25, 3).TotalDays, p.GestationalAge.TotalDays);
            Assert.Equal(720, p.BirthWeight);
            // No prediction is typed in. Saving computes it from weight, gender and gestational
            // age and rounds it to an integer.
            Assert.Equal((int)Math.Round(client.CalcPrediction(720, Gender.female, new Age(25, 3)).Value), p.Prediction);
            Assert.Equal(new DateTime(2026, 12, 1), p.patient.birthDate.ToDateTime());
            Assert.True(p.MultipleBirth);
            Assert.Equal(YNCode.Yes, p.NEC);
            Assert.Equal(IVHStageCode.Stage_2, p.IVH);
            Assert.True(p.HomeCare);
            Assert.True(p.patient.active);
            // The new patient appears in the list without a fresh search, and a number search with
            // the active and location filters finds it.
            Assert.Contains(family, Rows(dlg, 2));
            Assert.Equal(new[] { "Eva" }, Search(dlg, number, true, false, true));
        }

        [Fact]
        public void NewPatient_EmptyMalformedOrDuplicateNumber_RefusedNothingStored_CancelRestoresCurrent()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            string taken = NewNumber(), family = Unique("Refused");
            var previous = Store(client, "Taken", Unique("Taken"), taken, true, "NEO1");
            var dlg = new PatientSelectionDlg();
            var reasons = new string[3];
            NewPatient(dlg, d =>
            {
                // Three saves in one dialog: empty, month 13, and the stored patient's number.
                // Each save is refused, leaves the dialog open and puts its reason in the error
                // label. Cancel then closes the dialog.
                var numbers = new[] { "", "20251301-1234", taken.Insert(8, "-") };
                for (int i = 0; i < numbers.Length; i++)
                {
                    Names(d, "Olle", family, numbers[i]);
                    Ui.Call(d, "but_save_exit_Click");
                    reasons[i] = Ui.Get<System.Windows.Forms.Label>(d, "lbl_identifier_error").Text;
                }
                Ui.Call(d, "but_cancel_Click");
            });

            Assert.Equal(new[] { "Enter the personal number", "Unknown format of the personal number", "Another patient already has this personal number" }, reasons);
            // Nothing was stored under the family name, and cancel restored the patient that was
            // current before.
            Assert.Null(Stored(family));
            Assert.Same(previous, client.CurrentPatientHdl);
        }

        [Fact]
        public void EditPatient_StoredValuesShown_ChangesSaved_ListShowsThem()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            string family = Unique("Edit"), number = NewNumber();
            Store(client, "Stina", family, number, true, "NEO1");
            var dlg = new PatientSelectionDlg();
            Search(dlg, family, true, false, true);
            var list = Ui.Get<ListView>(dlg, "list_patient");
            _ = list.Handle; // Mono's ListView reports a selection only once it has a window
            list.Items[0].Selected = true;
            string[] shown = null;
            bool number_locked = false;
            Ui.Answer<EditPatientDlg>(d =>
            {
                // Records what the record shows on opening and whether the number field is
                // read-only. It then changes the given name, weight and sepsis and saves.
                shown = new[] { "txt_given", "txt_family", "txt_identifier", "txt_bw" }.Select(f => Ui.Get<TextBox>(d, f).Text).ToArray();
                number_locked = Ui.Get<TextBox>(d, "txt_identifier").ReadOnly;
                Ui.Get<TextBox>(d, "txt_given").Text = "Kristina";
                Ui.Get<TextBox>(d, "txt_bw").Text = "805";
                Ui.Get<YNCtrl>(d, "ynCtrl_sepsis").Value = YNCode.Yes;
                Ui.Call(d, "but_save_exit_Click");
            }, () => Ui.Call(dlg, "but_edit_Click"));

            Assert.Equal(new[] { "Stina", family, number.Insert(8, "-"), "720" }, shown);
            Assert.True(number_locked);
            var p = Stored(family);
            Assert.Equal("Kristina", p.patient.name.given);
            Assert.Equal(805, p.BirthWeight);
            Assert.Equal(YNCode.Yes, p.Sepsis);
            // The number was locked, so the stored value is unchanged. Columns 1 and 6 of the list
            // show the new given name and weight.
            Assert.Equal(number, p.patient.identifier.value);
            Assert.Equal(new[] { "Kristina" }, Rows(dlg, 1));
            Assert.Equal(new[] { "805" }, Rows(dlg, 6));
        }

        [Fact]
        public void Show_OpensOverviewWithATabPerCheckedPatient()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            string tag = Unique("Show");
            Store(client, "Anna", tag, NewNumber(), true, "NEO1");
            Store(client, "Bo", tag, NewNumber(), true, "NEO1");
            var dlg = new PatientSelectionDlg();
            Search(dlg, tag, true, false, true);
            // Both hits are checked, and the overview must open with one tab per checked patient,
            // titled with the given name.
            foreach (ListViewItem item in Ui.Get<ListView>(dlg, "list_patient").Items) item.Checked = true;
            string[] tabs = null;
            Ui.Answer<PatientOverviewDlg>(d =>
            {
                tabs = Ui.Get<TabControl>(d, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
                d.Close();
            }, () => Ui.Call(dlg, "but_show_Click"));
            Assert.Equal(new[] { "Anna", "Bo" }, tabs.OrderBy(s => s));
        }

        [Fact]
        public void GetPatientList_CsvOfTheSearchHits()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            string family = Unique("Csv"), number = NewNumber();
            Store(client, "Maja", family, number, true, "NEO1");
            var dlg = new PatientSelectionDlg();
            Search(dlg, family, true, false, true);
            string csv = null;
            // The exported list opens in a text dialog and must hold the hyphenated number, the
            // family name and a By: line.
            Ui.Answer<ShowTextDlg>(d => { csv = d.richTextBox1.Text; d.Close(); }, () => Ui.Call(dlg, "but_patient_list_Click"));
            Assert.Contains(number.Insert(8, "-"), csv);
            Assert.Contains(family, csv);
            Assert.Contains("By:", csv);
        }
    }
}
