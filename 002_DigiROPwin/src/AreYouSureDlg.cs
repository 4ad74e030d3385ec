namespace DigiROP_win
{
    // SKELETON: to be implemented
    public class AreYouSureDlg : BannerDlg
    {
        public new enum DialogResult { Yes, No, ShowMore, Undefined }
        public DialogResult Result = DialogResult.Undefined;
        public System.Windows.Forms.Label lbl_are_you_sure = new System.Windows.Forms.Label();
        public AreYouSureDlg(string text, string showMoreText = null) { }
    }
}
