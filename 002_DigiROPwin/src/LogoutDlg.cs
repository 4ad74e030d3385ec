namespace DigiROP_win
{
    // SKELETON: to be implemented
    public class LogoutDlg : BannerDlg
    {
        public new enum DialogResult { OK, Cancel, Undefined }
        public DialogResult Result = DialogResult.Undefined;
    }
}
