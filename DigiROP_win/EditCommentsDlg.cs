/*
 * Builds the editor in code, puts the given text in the box, and only records which button closed
 * it; neither button stores anything, so Cancel simply leaves the edits unread.
 */
using System;
using System.Windows.Forms;

namespace DigiROP_win
{
    /// <summary>
    /// Edits a comment in a large window; the caller reads txt_notes.Text when Result is Save.
    /// </summary>
    public class EditCommentsDlg : BannerDlg
    {
        /// <summary>
        /// Hides Form.DialogResult; the handlers set only this field, never the value ShowDialog
        /// returns.
        /// </summary>
        public new enum DialogResult
        {
            Save,
            Cancel,
            Undefined
        }

        /// <summary>
        /// Stays Undefined if the window is closed any other way.
        /// </summary>
        public DialogResult Result = DialogResult.Undefined;

        public RichTextBox txt_notes;
        System.Windows.Forms.Button but_save_exit;
        System.Windows.Forms.Button but_cancel;

        public EditCommentsDlg(string text)
        {
            InitializeComponent();
            Apply();
            this.txt_notes.Text = text;
        }

        private void but_cancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }

        private void but_save_exit_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Save;
            Close();
        }

        private void InitializeComponent()
        {
            this.txt_notes = new System.Windows.Forms.RichTextBox();
            this.but_save_exit = new System.Windows.Forms.Button();
            this.but_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_notes
            // 
            this.txt_notes.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_notes.Location = new System.Drawing.Point(3, 38);
            this.txt_notes.Name = "txt_notes";
            this.txt_notes.Size = new System.Drawing.Size(1274, 680);
            this.txt_notes.TabIndex = 0;
            this.txt_notes.Text = "";
            // 
            // but_save_exit
            // 
            this.but_save_exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_save_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_save_exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_save_exit.ForeColor = System.Drawing.SystemColors.Window;
            this.but_save_exit.Location = new System.Drawing.Point(1147, 738);
            this.but_save_exit.Name = "but_save_exit";
            this.but_save_exit.Size = new System.Drawing.Size(125, 50);
            this.but_save_exit.TabIndex = 2;
            this.but_save_exit.Text = "Save and exit";
            this.but_save_exit.UseVisualStyleBackColor = false;
            this.but_save_exit.Click += new System.EventHandler(this.but_save_exit_Click);
            // 
            // but_cancel
            // 
            this.but_cancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.but_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_cancel.ForeColor = System.Drawing.SystemColors.Window;
            this.but_cancel.Location = new System.Drawing.Point(1059, 738);
            this.but_cancel.Name = "but_cancel";
            this.but_cancel.Size = new System.Drawing.Size(82, 50);
            this.but_cancel.TabIndex = 1;
            this.but_cancel.Text = "Cancel";
            this.but_cancel.UseVisualStyleBackColor = false;
            this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
            // 
            // EditCommentsDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.txt_notes);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.but_save_exit);
            this.Name = "EditCommentsDlg";
            this.Text = "Comments";
            this.ResumeLayout(false);
        }
    }
}
