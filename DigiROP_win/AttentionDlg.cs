/*
 * Modal message window built on BannerDlg. Every Show overload ends in the three-string Show,
 * which builds a dialog, runs it with ShowDialog and disposes of it when ShowDialog returns. The
 * exception overload turns an exception into a header, a message and the full ToString text. The
 * details box is hidden when that text is null or empty.
 */
using System;

namespace DigiROP_win
{
    /// <summary>
    /// Modal message window. Show needs no owner and no running message loop (ShowDialog runs its
    /// own), so it also serves errors before the first window and after Application.Run.
    /// </summary>
    public class AttentionDlg : BannerDlg
    {
        System.Windows.Forms.Label lbl_header;
        System.Windows.Forms.Label lbl_text;
        System.Windows.Forms.TextBox txt_details;
        System.Windows.Forms.Button but_ok;

        /// <summary>
        /// The innermost cause is added to the message, as wrappers (WCF, type initializers) often
        /// carry only a general one; the details show the whole exception.
        /// </summary>
        public static void Show(Exception ex)
        {
            Exception cause = ex.GetBaseException();
            // GetBaseException returns ex itself when there is no inner exception, so the message
            // is not repeated. For example, an outer "call failed" wrapping "timeout" shows "call
            // failed\ntimeout".
            Show("Error", (cause == ex) ? ex.Message : ex.Message + "\n" + cause.Message, ex.ToString());
        }

        public static void Show(string text)
        {
            Show("Attention", text, null);
        }

        public static void Show(string header, string text)
        {
            Show(header, text, null);
        }

        public static void Show(string header, string text, string details)
        {
            // A form closed after ShowDialog is hidden, not disposed, so using releases it here.
            using (AttentionDlg dlg = new AttentionDlg(header, text, details))
            {
                dlg.ShowDialog();
            }
        }

        protected AttentionDlg(string header, string text, string details)
        {
            InitializeComponent();
            Apply();
            this.lbl_header.Text = header;
            this.lbl_text.Text = text;
            this.txt_details.Text = details;
            this.txt_details.Visible = !string.IsNullOrEmpty(details);
        }

        private void but_ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lbl_header = new System.Windows.Forms.Label();
            this.lbl_text = new System.Windows.Forms.Label();
            this.txt_details = new System.Windows.Forms.TextBox();
            this.but_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_header
            // 
            this.lbl_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_header.Location = new System.Drawing.Point(140, 120);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Size = new System.Drawing.Size(1000, 40);
            this.lbl_header.Text = "Attention";
            // 
            // lbl_text
            // 
            this.lbl_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_text.Location = new System.Drawing.Point(140, 180);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(1000, 160);
            // 
            // txt_details
            // 
            this.txt_details.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_details.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_details.Location = new System.Drawing.Point(140, 350);
            this.txt_details.Multiline = true;
            this.txt_details.Name = "txt_details";
            this.txt_details.ReadOnly = true;
            this.txt_details.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_details.Size = new System.Drawing.Size(1000, 330);
            this.txt_details.TabStop = false;
            this.txt_details.WordWrap = false;
            // 
            // but_ok
            // 
            this.but_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_ok.ForeColor = System.Drawing.SystemColors.Window;
            this.but_ok.Location = new System.Drawing.Point(1015, 700);
            this.but_ok.Name = "but_ok";
            this.but_ok.Size = new System.Drawing.Size(125, 50);
            this.but_ok.TabIndex = 0;
            this.but_ok.Text = "OK";
            this.but_ok.UseVisualStyleBackColor = false;
            this.but_ok.Click += new System.EventHandler(this.but_ok_Click);
            // 
            // AttentionDlg
            // 
            this.AcceptButton = this.but_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.lbl_header);
            this.Controls.Add(this.lbl_text);
            this.Controls.Add(this.txt_details);
            this.Controls.Add(this.but_ok);
            this.Name = "AttentionDlg";
            this.Text = "DigiROP";
            this.ResumeLayout(false);
        }
    }
}
