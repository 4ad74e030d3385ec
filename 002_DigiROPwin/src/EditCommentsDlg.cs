using System.Windows.Forms;

namespace DigiROP_win
{
    // SKELETON: to be implemented
    public class EditCommentsDlg : BannerDlg
    {
        public new enum DialogResult { Save, Cancel, Undefined }
        public DialogResult Result = DialogResult.Undefined;
        public RichTextBox txt_notes = new RichTextBox();
        public EditCommentsDlg(string text) { }
    }
}
