/*
 * Offers the login methods the server lists, runs the chosen one and records OK, Failed or Cancel
 * in Result before the form closes. Token login takes the typed text or a token kept in a
 * protected file, and keeps a token that logged in for the next start. Each login that starts goes
 * through Login, which shows why it failed and then closes the form. The constructor must set the
 * token file path before any button uses it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HOPE.Types;
using HOPE.Util;

namespace DigiROP_win
{
    /// <summary>
    /// Logs DigiROPClient.Instance in with one of the methods the server offers (Token, Demo).
    /// A failed login is shown and closes with Failed, so DigiROP_win_lib.Run asks again; only
    /// Cancel (or closing the window) ends the program.
    /// </summary>
    public class LoginDlg : BannerDlg
    {
        public new enum DialogResult
        {
            OK,
            Failed,
            Cancel,
            Undefined
        }

        public DialogResult Result = DialogResult.Undefined;

        System.Windows.Forms.Label lbl_title;
        System.Windows.Forms.Label lbl_token;
        System.Windows.Forms.TextBox txt_token;
        System.Windows.Forms.Label lbl_kept_token;
        System.Windows.Forms.Button but_token_login;
        System.Windows.Forms.Button but_demo_login;
        System.Windows.Forms.Button but_cancel;

        /// <summary>
        /// The token is kept in the file "Token" of appDataFolder (DigiROPClient.TokenFile),
        /// protected for the current user with ProtectedDataUtil.
        /// </summary>
        public LoginDlg(Code[] loginMethods, string appDataFolder)
        {
            InitializeComponent();
            Apply();

            // Set here, before any click handler or the kept-token check below reads TokenFile.
            UserClient.TokenFile = Path.Combine(appDataFolder, "Token");

            bool token = loginMethods.Items().Contains(LoginMethod.Token);
            this.lbl_token.Visible = token;
            this.txt_token.Visible = token;
            this.but_token_login.Visible = token;
            // This only checks that the file exists, not that it can be decrypted.
            this.lbl_kept_token.Visible = token && File.Exists(UserClient.TokenFile);
            this.but_demo_login.Visible = loginMethods.Items().Contains(LoginMethod.Demo);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing the window without logging in (back button, window frame) means Cancel.
            if (Result == DialogResult.Undefined)
                Result = DialogResult.Cancel;
            base.OnFormClosing(e);
        }

        private void but_cancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }

        private void but_token_login_Click(object sender, EventArgs e)
        {
            string input = txt_token.Text.Trim();
            // The kept token is read first so that an empty field is allowed only when a kept
            // token exists.
            string kept = ProtectedDataUtil.DecryptDataFromFile(UserClient.TokenFile);
            if (input.Length == 0 && string.IsNullOrEmpty(kept))
            {
                AttentionDlg.Show("Login", "Enter a token or a pairing code.");
                return;
            }
            // The delegate runs inside Login's try block, so an exception from the pairing-code
            // exchange also becomes the failure reason. For example, "ABC123" (6 characters) is
            // exchanged as a pairing code, while a 7-character entry is sent as the token itself.
            Login(delegate
            {
                // The rules of ApplicationConnector: nothing entered uses the kept token, up to 6
                // characters is a pairing code that the server exchanges for a token, anything
                // longer is a token.
                string token = input.Length == 0 ? kept
                             : input.Length <= 6 ? UserClient.VerifyPairingCode(input)
                             : input;
                bool ok = UserClient.LoginByToken(token);
                // Only a token that logged in is kept for the next start.
                if (ok)
                    ProtectedDataUtil.EncryptDataToFile(token, UserClient.TokenFile);
                return ok;
            });
        }

        private void but_demo_login_Click(object sender, EventArgs e)
        {
            Login(UserClient.DemoLogin);
        }

        private void Login(Func<bool> login)
        {
            string reason;
            Cursor = Cursors.WaitCursor;
            try
            {
                // A refused login reports AuthenticationStatus, while an exception reports its own
                // message.
                reason = login() ? null : "The login was not accepted: " + UserClient.AuthenticationStatus;
            }
            catch (Exception x)
            {
                reason = x.Message;
            }
            if (reason != null)
                AttentionDlg.Show("Login failed", reason);
            // Result is set before Close, so OnFormClosing finds it no longer Undefined and keeps
            // OK or Failed.
            Result = (reason == null) ? DialogResult.OK : DialogResult.Failed;
            Close();
        }

        /// <summary>
        /// Lays out a fixed 1280×800 form with scaling off, and AcceptButton makes Enter start
        /// token login.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_token = new System.Windows.Forms.Label();
            this.txt_token = new System.Windows.Forms.TextBox();
            this.lbl_kept_token = new System.Windows.Forms.Label();
            this.but_token_login = new System.Windows.Forms.Button();
            this.but_demo_login = new System.Windows.Forms.Button();
            this.but_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_title.Location = new System.Drawing.Point(240, 150);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(800, 40);
            this.lbl_title.Text = "Log in to DigiROP";
            this.lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_token
            // 
            this.lbl_token.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lbl_token.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_token.Location = new System.Drawing.Point(440, 230);
            this.lbl_token.Name = "lbl_token";
            this.lbl_token.Size = new System.Drawing.Size(400, 30);
            this.lbl_token.Text = "Token or pairing code";
            // 
            // txt_token
            // 
            this.txt_token.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_token.Location = new System.Drawing.Point(440, 262);
            this.txt_token.Name = "txt_token";
            this.txt_token.Size = new System.Drawing.Size(400, 31);
            this.txt_token.TabIndex = 0;
            // 
            // lbl_kept_token
            // 
            this.lbl_kept_token.Location = new System.Drawing.Point(440, 300);
            this.lbl_kept_token.Name = "lbl_kept_token";
            this.lbl_kept_token.Size = new System.Drawing.Size(400, 30);
            this.lbl_kept_token.Text = "A token is kept on this computer: leave the field empty to use it.";
            // 
            // but_token_login
            // 
            this.but_token_login.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_token_login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_token_login.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_token_login.ForeColor = System.Drawing.SystemColors.Window;
            this.but_token_login.Location = new System.Drawing.Point(715, 340);
            this.but_token_login.Name = "but_token_login";
            this.but_token_login.Size = new System.Drawing.Size(125, 50);
            this.but_token_login.TabIndex = 1;
            this.but_token_login.Text = "Log in";
            this.but_token_login.UseVisualStyleBackColor = false;
            this.but_token_login.Click += new System.EventHandler(this.but_token_login_Click);
            // 
            // but_demo_login
            // 
            this.but_demo_login.BackColor = System.Drawing.Color.White;
            this.but_demo_login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_demo_login.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_demo_login.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_demo_login.Location = new System.Drawing.Point(578, 430);
            this.but_demo_login.Name = "but_demo_login";
            this.but_demo_login.Size = new System.Drawing.Size(125, 50);
            this.but_demo_login.TabIndex = 2;
            this.but_demo_login.Text = "Demo login";
            this.but_demo_login.UseVisualStyleBackColor = false;
            this.but_demo_login.Click += new System.EventHandler(this.but_demo_login_Click);
            // 
            // but_cancel
            // 
            this.but_cancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.but_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_cancel.ForeColor = System.Drawing.SystemColors.Window;
            this.but_cancel.Location = new System.Drawing.Point(440, 340);
            this.but_cancel.Name = "but_cancel";
            this.but_cancel.Size = new System.Drawing.Size(125, 50);
            this.but_cancel.TabIndex = 3;
            this.but_cancel.Text = "Cancel";
            this.but_cancel.UseVisualStyleBackColor = false;
            this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
            // 
            // LoginDlg
            // 
            this.AcceptButton = this.but_token_login;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.lbl_token);
            this.Controls.Add(this.txt_token);
            this.Controls.Add(this.lbl_kept_token);
            this.Controls.Add(this.but_token_login);
            this.Controls.Add(this.but_demo_login);
            this.Controls.Add(this.but_cancel);
            this.Name = "LoginDlg";
            this.Text = "DigiROP login";
            this.ResumeLayout(false);
        }
    }
}
