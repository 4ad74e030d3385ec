using System;
using DigiROP.Util;
using HOPE.Types;
using HOPE.Util;

namespace DigiROP_win
{
    /// <summary>
    /// Shows a booking of the current patient (type, title, date and time, where the date comes
    /// from, warnings and a disclaimer) and saves it on Save. Nothing is written into the activity
    /// before Save, so Cancel stores nothing.
    /// </summary>
    public partial class EditActivityDlg : PatientBannerDlg
    {
        public new enum DialogResult { Save, Cancel, Undefined }
        /// <summary>
        /// Stays Undefined if the form closes by any route other than the two buttons.
        /// </summary>
        public DialogResult Result = DialogResult.Undefined;

        protected Activity m_activity;
        protected DateTime m_start;
        protected bool m_showSetStatus;

        /// <summary>
        /// Opens the dialog modally. The callers never save afterwards, so Save stores the activity
        /// here; with showSetStatus the status can be changed as well.
        /// </summary>
        public static void Show(Activity activity, bool showSetStatus, string noteText1 = "", string noteText2 = "", string disclaimer = "")
        {
            using (var dlg = new EditActivityDlg(activity, showSetStatus, noteText1, noteText2, disclaimer))
                dlg.ShowDialog();
        }

        protected EditActivityDlg(Activity activity, bool showSetStatus, string noteText1, string noteText2, string disclaimer)
        {
            InitializeComponent();
            ClientSize = m_client_size;
            Apply();

            m_activity = activity;
            m_showSetStatus = showSetStatus;
            m_start = activity.start?.value ?? TimeConverter.Now;

            lbl_type.Text = Code.ToString(activity.code);
            lbl_title.Text = activity.title;
            lbl_note1.Text = noteText1;
            lbl_note1_caption.Visible = !string.IsNullOrEmpty(noteText1);
            lbl_note2.Text = noteText2?.Trim();
            lbl_note2.Visible = !string.IsNullOrEmpty(lbl_note2.Text);
            ROPColorScheme.ROPScoreWarning.Apply(lbl_note2);
            lbl_disclaimer.Text = disclaimer;

            foreach (Activity.Status s in Enum.GetValues(typeof(Activity.Status)))
                cmb_status.Items.Add(s);
            cmb_status.SelectedItem = activity.status;
            lbl_status.Visible = showSetStatus;
            cmb_status.Visible = showSetStatus;

            ModelToView();
        }

        protected void ModelToView()
        {
            lbl_time.Text = DigiROPText.ToStringDowOrRel(m_start, TimeConverter.Now, true);
        }

        #region Event handling

        private void but_change_time_Click(object sender, EventArgs e)
        {
            var dlg = new SetTimeDlg(m_start, m_activity.title);
            dlg.ShowDialog(this);
            if (dlg.Result == SetTimeDlg.DialogResult.Save && dlg.LocalTime.HasValue)
            {
                m_start = dlg.LocalTime.Value;
                ModelToView();
            }
        }

        private void but_cancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// A changed status goes through SetActivityStatus once the activity itself is saved.
        /// </summary>
        private void but_save_exit_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_activity.start == null) m_activity.start = new Time(m_start);
                else m_activity.start.value = m_start;
                ActivityRef saved = UserClient.SaveActivity(m_activity);

                Activity.Status status = (Activity.Status)cmb_status.SelectedItem;
                if (m_showSetStatus && status != m_activity.status)
                {
                    UserClient.SetActivityStatus(saved, status);
                    m_activity.status = status;
                }
                Result = DialogResult.Save;
                Close();
            }
            catch (Exception ex)
            {
                AttentionDlg.Show(ex);
            }
        }
        #endregion
    }
}
