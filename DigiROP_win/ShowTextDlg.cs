/*
 * A read-only text viewer that keeps the given text in m_text. It shows that text and can print
 * it, write it to a temporary file and open the file, or copy it to the clipboard. Every action
 * uses m_text, not the text box contents.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DigiROP_win
{
    public partial class ShowTextDlg : BannerDlg
    {
        string m_text = "";
        string m_tmp_file = "";
        public ShowTextDlg(string text)
        {
            InitializeComponent();
            Apply();
            SetText(text);
        }
        /// <summary>
        /// m_text keeps the raw value, which may be null, while the box shows the
        /// StringUtil-converted form.
        /// </summary>
        protected void SetText(string text) 
        {
            this.m_text = text;
            this.richTextBox1.Text = HOPE.Util.StringUtil.ToString(m_text);
        }

        private void but_print_Click(object sender, EventArgs e)
        {
            System.IO.TextReader reader = new System.IO.StringReader(m_text);

            ZALTANO.Printer p = new ZALTANO.Printer();
            p.Start(reader);
        }

        private void ShowTextDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void but_open_Click(object sender, EventArgs e)
        {
            // Each click builds a new name from a GUID in 32-hex-digit form, upper-cased, so
            // earlier files are not overwritten. m_tmp_file holds only the latest path.
            string filename = System.Guid.NewGuid().ToString("N").ToUpper() + ".txt";
            m_tmp_file = System.IO.Path.Combine(DigiROP_win_lib.TmpDirectory, filename);
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(m_tmp_file, false, System.Text.Encoding.UTF8))
            {
                writer.Write(m_text);
                writer.Flush();
                writer.Close();
            }

            DigiROP_win_lib.ShellOpen(m_tmp_file);
        }

        private void but_to_clipboard_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects null or empty text, hence the guard.
            if (!string.IsNullOrEmpty(m_text))
                Clipboard.SetText(m_text);
        }
    }
}
