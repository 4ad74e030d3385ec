namespace DigiROP_win
{
    /// <summary>
    /// A BannerDlg with the current patient's banner under the banner strip (y 36 to 136).
    /// </summary>
    public class PatientBannerDlg : BannerDlg
    {
        /// <summary>
        /// Created and added to Controls here, because the subclass designers call SetChildIndex
        /// on it.
        /// </summary>
        protected PatientBannerCtrl patientBannerCtrl1;

        public PatientBannerDlg()
        {
            this.patientBannerCtrl1 = new DigiROP_win.PatientBannerCtrl();
            this.SuspendLayout();
            this.patientBannerCtrl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.patientBannerCtrl1.Location = new System.Drawing.Point(0, 36);
            this.patientBannerCtrl1.Name = "patientBannerCtrl1";
            this.patientBannerCtrl1.Size = new System.Drawing.Size(m_client_size.Width, 100);
            this.Controls.Add(this.patientBannerCtrl1);
            this.ResumeLayout(false);

            // With no current patient the banner shows its "-" placeholders.
            this.patientBannerCtrl1.Init(CurrentPatient);
        }
    }
}
