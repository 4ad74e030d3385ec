using HOPE.Types;

namespace DigiROP_win
{
    // SKELETON: to be implemented
    public class LoginDlg : BannerDlg
    {
        public new enum DialogResult { OK, Cancel, Undefined }
        public DialogResult Result = DialogResult.Undefined;
        public LoginDlg(Code[] loginMethods, string appDataFolder) { }
    }
}
