/*
 * Asks the user to confirm logging out. The Log out button may delete the kept token file, then
 * asks UserClient to log out with the same choice and shows any failure in AttentionDlg. After
 * that it records OK and closes; Cancel records Cancel and closes. The caller reads Result once
 * the window has closed.
 */
using System;

namespace DigiROP_win
{
    /// <summary>
    /// Confirms the logout. OK has already logged out (and, when asked, discarded the token here
    /// and on the server); the caller then closes and the program ends.
    /// </summary>
    public class LogoutDlg : BannerDlg
    {
        /// <summary>
        /// Hides an inherited member named DialogResult, so inside this class the name means this
        /// enum.
        /// </summary>
        public new enum DialogResult
        {
            OK,
            Cancel,
            Undefined
        }

        /// <summary>
        /// Stays Undefined when the window closes without either button being pressed.
        /// </summary>
        public DialogResult Result = DialogResult.Undefined;

        System.Windows.Forms.Label lbl_logout;
        System.Windows.Forms.CheckBox cb_discard_token;
        System.Windows.Forms.Button but_logout;
        System.Windows.Forms.Button but_cancel;

        public LogoutDlg()
        {
            InitializeComponent();
            Apply();
        }

        private void but_cancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }

        private void but_logout_Click(object sender, EventArgs e)
        {
            bool discard_token = cb_discard_token.Checked;
            // The kept token goes first: it is local, so it is forgotten even when the server
            // cannot be reached.
            if (discard_token)
                System.IO.File.Delete(UserClient.TokenFile);
            try
            {
                UserClient.Logout(discard_token);
            }
            catch (Exception x)
            {
                // The program still ends; the user is told that the server did not take the logout.
                AttentionDlg.Show(x);
            }
            Result = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lbl_logout = new System.Windows.Forms.Label();
            this.cb_discard_token = new System.Windows.Forms.CheckBox();
            this.but_logout = new System.Windows.Forms.Button();
            this.but_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_logout
            // 
            this.lbl_logout.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_logout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_logout.Location = new System.Drawing.Point(240, 200);
            this.lbl_logout.Name = "lbl_logout";
            this.lbl_logout.Size = new System.Drawing.Size(800, 40);
            this.lbl_logout.Text = "Log out from DigiROP?";
            this.lbl_logout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_discard_token
            // 
            this.cb_discard_token.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.cb_discard_token.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.cb_discard_token.Location = new System.Drawing.Point(440, 280);
            this.cb_discard_token.Name = "cb_discard_token";
            this.cb_discard_token.Size = new System.Drawing.Size(450, 30);
            this.cb_discard_token.TabIndex = 2;
            this.cb_discard_token.Text = "Forget the token on this computer";
            this.cb_discard_token.UseVisualStyleBackColor = true;
            // 
            // but_logout
            // 
            this.but_logout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_logout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_logout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_logout.ForeColor = System.Drawing.SystemColors.Window;
            this.but_logout.Location = new System.Drawing.Point(655, 350);
            this.but_logout.Name = "but_logout";
            this.but_logout.Size = new System.Drawing.Size(125, 50);
            this.but_logout.TabIndex = 0;
            this.but_logout.Text = "Log out";
            this.but_logout.UseVisualStyleBackColor = false;
            this.but_logout.Click += new System.EventHandler(this.but_logout_Click);
            // 
            // but_cancel
            // 
            this.but_cancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.but_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_cancel.ForeColor = System.Drawing.SystemColors.Window;
            this.but_cancel.Location = new System.Drawing.Point(500, 350);
            this.but_cancel.Name = "but_cancel";
            this.but_cancel.Size = new System.Drawing.Size(125, 50);
            this.but_cancel.TabIndex = 1;
            this.but_cancel.Text = "Cancel";
            this.but_cancel.UseVisualStyleBackColor = false;
            this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
            // 
            // LogoutDlg
            // 
            this.AcceptButton = this.but_logout;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.lbl_logout);
            this.Controls.Add(this.cb_discard_token);
            this.Controls.Add(this.but_logout);
            this.Controls.Add(this.but_cancel);
            this.Name = "LogoutDlg";
            this.Text = "Logout";
            this.ResumeLayout(false);
        }
    }
}
