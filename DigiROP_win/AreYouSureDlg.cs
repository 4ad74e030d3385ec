/*
 * Asks the user to confirm a caller's text, using BannerDlg's banner, and records the choice in
 * Result. Each button handler sets Result and then closes the window, so the caller reads Result
 * once ShowDialog returns. The constructor lays out the controls and applies the screen mode
 * before filling in the text.
 */
using System;

namespace DigiROP_win
{
    /// <summary>
    /// Yes / No confirmation of the given text; a third button returns ShowMore when its text is
    /// given. Result stays Undefined when the window is closed any other way.
    /// </summary>
    public class AreYouSureDlg : BannerDlg
    {
        public new enum DialogResult
        {
            Yes,
            No,
            ShowMore,
            Undefined
        }

        public DialogResult Result = DialogResult.Undefined;

        /// <summary>
        /// Shows "Are you sure?" unless the caller replaces it.
        /// </summary>
        public System.Windows.Forms.Label lbl_are_you_sure;
        System.Windows.Forms.Label lbl_text;
        System.Windows.Forms.Button but_yes;
        System.Windows.Forms.Button but_no;
        System.Windows.Forms.Button but_show_more;

        public AreYouSureDlg(string text, string showMoreText = null)
        {
            InitializeComponent();
            Apply();
            this.lbl_text.Text = text;
            this.but_show_more.Text = showMoreText;
            // Only a null showMoreText hides the third button; an empty string still shows it, as
            // a blank button that returns ShowMore.
            this.but_show_more.Visible = showMoreText != null;
        }

        private void but_yes_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Yes;
            Close();
        }

        private void but_no_Click(object sender, EventArgs e)
        {
            Result = DialogResult.No;
            Close();
        }

        private void but_show_more_Click(object sender, EventArgs e)
        {
            Result = DialogResult.ShowMore;
            Close();
        }

        private void InitializeComponent()
        {
            this.lbl_are_you_sure = new System.Windows.Forms.Label();
            this.lbl_text = new System.Windows.Forms.Label();
            this.but_yes = new System.Windows.Forms.Button();
            this.but_no = new System.Windows.Forms.Button();
            this.but_show_more = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_are_you_sure
            // 
            this.lbl_are_you_sure.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_are_you_sure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_are_you_sure.Location = new System.Drawing.Point(240, 200);
            this.lbl_are_you_sure.Name = "lbl_are_you_sure";
            this.lbl_are_you_sure.Size = new System.Drawing.Size(800, 40);
            this.lbl_are_you_sure.Text = "Are you sure?";
            this.lbl_are_you_sure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_text
            // 
            this.lbl_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_text.Location = new System.Drawing.Point(240, 260);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(800, 150);
            this.lbl_text.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // but_yes
            // 
            this.but_yes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_yes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_yes.ForeColor = System.Drawing.SystemColors.Window;
            this.but_yes.Location = new System.Drawing.Point(655, 430);
            this.but_yes.Name = "but_yes";
            this.but_yes.Size = new System.Drawing.Size(125, 50);
            this.but_yes.TabIndex = 1;
            this.but_yes.Text = "Yes";
            this.but_yes.UseVisualStyleBackColor = false;
            this.but_yes.Click += new System.EventHandler(this.but_yes_Click);
            // 
            // but_no
            // 
            this.but_no.BackColor = System.Drawing.SystemColors.ControlDark;
            this.but_no.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_no.ForeColor = System.Drawing.SystemColors.Window;
            this.but_no.Location = new System.Drawing.Point(500, 430);
            this.but_no.Name = "but_no";
            this.but_no.Size = new System.Drawing.Size(125, 50);
            this.but_no.TabIndex = 0;
            this.but_no.Text = "No";
            this.but_no.UseVisualStyleBackColor = false;
            this.but_no.Click += new System.EventHandler(this.but_no_Click);
            // 
            // but_show_more
            // 
            this.but_show_more.BackColor = System.Drawing.Color.White;
            this.but_show_more.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_show_more.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_show_more.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_show_more.Location = new System.Drawing.Point(577, 510);
            this.but_show_more.Name = "but_show_more";
            this.but_show_more.Size = new System.Drawing.Size(125, 50);
            this.but_show_more.TabIndex = 2;
            this.but_show_more.UseVisualStyleBackColor = false;
            this.but_show_more.Click += new System.EventHandler(this.but_show_more_Click);
            // 
            // AreYouSureDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.lbl_are_you_sure);
            this.Controls.Add(this.lbl_text);
            this.Controls.Add(this.but_no);
            this.Controls.Add(this.but_yes);
            this.Controls.Add(this.but_show_more);
            this.Name = "AreYouSureDlg";
            this.Text = "Are you sure?";
            this.ResumeLayout(false);
        }
    }
}
