namespace DigiROP_win
{
    // SKELETON: to be implemented
    public class PatientBannerDlg : BannerDlg
    {
        protected PatientBannerCtrl patientBannerCtrl1 = new PatientBannerCtrl();
        public PatientBannerDlg() { Controls.Add(patientBannerCtrl1); }
    }
}
