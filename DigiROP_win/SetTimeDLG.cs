/*
 * A dialog that shows a title and a date-time picker seeded with the given time. Save and Cancel
 * each set Result and close the form, and the caller then reads LocalTime and Result.
 */
using System;
using System.Windows.Forms;
using HOPE.Util;
using HOPE.Types;
using System.Net.Http;
using DigiROP_win.Ctrl;

namespace DigiROP_win
{
    public partial class SetTimeDlg : PatientBannerDlg
    {
        /// <summary>
        /// Inside this class the name DialogResult refers to this enum rather than the WinForms
        /// one.
        /// </summary>
        public enum DialogResult
        {
            Save,
            Cancel,
            Undefined
        }

        DateTimeSelectCtrl dateTimeSelectCtrl1;
        public System.Windows.Forms.Label lbl_title;
        Button but_save_exit;
        Button but_cancel;

        /// <summary>
        /// Reads and writes the picker's Time directly, so it returns whatever the user picked even
        /// after Cancel.
        /// </summary>
        public DateTime? LocalTime
        {
            get => dateTimeSelectCtrl1.Time;
            set => dateTimeSelectCtrl1.Time = value;
        }

        /// <summary>
        /// Stays Undefined if the form closes any way other than the Save or Cancel buttons.
        /// </summary>
        public DialogResult Result = DialogResult.Undefined;
        
        public SetTimeDlg(DateTime local_time, string title)
        {
            InitializeComponent();
            Apply();
       
            // The picker exists only after InitializeComponent, so Init must come after it.
            this.dateTimeSelectCtrl1.Init(BannerDlg.CurrentPatient, local_time);
            this.lbl_title.Text = StringUtil.ToString(title);
        }

        private void but_cancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }

        private void but_save_exit_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Save;
            Close();
        }
    }
}
