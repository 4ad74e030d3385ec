/*
 * Shows text in a modal dialog, read-only unless told otherwise, with buttons to close it or copy
 * the text to the clipboard.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALTANO
{
    public partial class ShowTextDlg : Form
    {
        /// <summary>
        /// Builds, shows and disposes the dialog in one call, returning only after the user closes
        /// it.
        /// </summary>
        public static void ShowDialog(string txt, bool read_only = true)
        {
            using ShowTextDlg dlg = new ShowTextDlg(txt, read_only);
            dlg.ShowDialog();
        }
        public ShowTextDlg(string txt, bool read_only = true)
        {
            InitializeComponent();

            this.rtxt_text.ReadOnly = read_only;
            this.rtxt_text.Text = txt;
        }

        private void but_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void but_copy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on null or empty text, so copying is skipped then.
            if (!string.IsNullOrEmpty(rtxt_text.Text))
                Clipboard.SetText(rtxt_text.Text);
        }
    }
}
