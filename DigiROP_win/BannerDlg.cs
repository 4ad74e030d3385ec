using System;
using System.Windows.Forms;
using HOPE.Types;
using DigiROP.Util;

namespace DigiROP_win
{
    /// <summary>
    /// Base of every full-screen window: the banner strip (top 36 px) with back, keyboard, print
    /// screen, help and about. Subclasses declare their own nested DialogResult and a Result field,
    /// so nothing here uses Form.DialogResult.
    /// </summary>
    public class BannerDlg : Form
    {
        public static DigiROPClient UserClient => DigiROPClient.Instance;
        public static ROPPatient CurrentPatient => UserClient?.CurrentPatient;

        protected System.Drawing.Size m_client_size = TabletPCMode.ClientSize;

        protected Button but_back1;
        protected Button but_kb;
        protected Button but_print_screen;
        protected Button but_help;
        protected Button but_about;

        /// <summary>
        /// The banner buttons are created and added here, before any subclass InitializeComponent,
        /// because the subclass designers set their FlatAppearance.
        /// </summary>
        public BannerDlg()
        {
            this.SuspendLayout();
            // The right-hand buttons are anchored to the right edge, so the size is set first.
            this.ClientSize = m_client_size;
            this.but_back1 = BannerButton("< Back", 0, System.Windows.Forms.AnchorStyles.Left, OnBack);
            this.but_kb = BannerButton("Keyboard", m_client_size.Width - 400, System.Windows.Forms.AnchorStyles.Right, but_kb_Click);
            this.but_print_screen = BannerButton("Print screen", m_client_size.Width - 300, System.Windows.Forms.AnchorStyles.Right, but_print_screen_Click);
            this.but_help = BannerButton("Help", m_client_size.Width - 200, System.Windows.Forms.AnchorStyles.Right, but_help_Click);
            this.but_about = BannerButton("About", m_client_size.Width - 100, System.Windows.Forms.AnchorStyles.Right, but_about_Click);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button BannerButton(string text, int x, System.Windows.Forms.AnchorStyles side, EventHandler click)
        {
            System.Windows.Forms.Button b = new System.Windows.Forms.Button();
            b.Anchor = System.Windows.Forms.AnchorStyles.Top | side;
            b.BackColor = ROPColorScheme.ButtonNeutral.BackColor;
            b.ForeColor = ROPColorScheme.ButtonNeutral.ForeColor;
            b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            b.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            b.Location = new System.Drawing.Point(x, 0);
            b.Size = new System.Drawing.Size(100, 36);
            b.TabStop = false;
            b.Text = text;
            b.UseVisualStyleBackColor = false;
            b.Click += click;
            this.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Full screen or a 1280x800 client area (TabletPCMode). Touches only the form itself, so
        /// it may run before the subclass's InitializeComponent and as often as needed.
        /// </summary>
        protected void Apply()
        {
            TabletPCMode.ApplyTo(this);
        }

        protected virtual void OnBack(object sender, EventArgs e)
        {
            Close();
        }

        private void but_kb_Click(object sender, EventArgs e)
        {
            // Like StartHelp: a failed launch (no on-screen keyboard here) is ignored.
            try
            {
                System.Diagnostics.Process.Start("osk.exe");
            }
            catch (System.Exception)
            {
            }
        }

        private void but_print_screen_Click(object sender, EventArgs e)
        {
            string filename = ZALTANO.ScreenCapture.CaptureAndSave(this, DigiROP_win_lib.TmpDirectory);
            AttentionDlg.Show("Print screen", "The window was saved as " + filename);
        }

        private void but_help_Click(object sender, EventArgs e)
        {
            DigiROP_win_lib.StartHelp(UserClient);
        }

        private void but_about_Click(object sender, EventArgs e)
        {
            AttentionDlg.Show("About DigiROP",
                "DigiROP version " + HOPE.Util.StringUtil.ToString(ZALTANO.Appl.EntryAssemblyVersion(), "") + "\n"
                + "Provider: " + HOPE.Util.StringUtil.ToString(UserClient?.ProviderName, ""));
        }
    }
}
