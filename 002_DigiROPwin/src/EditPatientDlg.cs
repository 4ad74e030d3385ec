namespace DigiROP_win
{
    // SKELETON: to be implemented
    public class EditPatientDlg : PatientBannerDlg
    {
        public new enum DialogResult { Save, Cancel, Undefined }
        public DialogResult Result = DialogResult.Undefined;
        public EditPatientDlg(bool edit) { }
    }
}
