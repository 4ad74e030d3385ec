using System;
using System.Windows.Forms;
using HOPE.Types;
using DigiROP.Util;

namespace DigiROP_win
{
    // SKELETON: to be implemented
    public class BannerDlg : Form
    {
        public static DigiROPClient UserClient => DigiROPClient.Instance;
        public static ROPPatient CurrentPatient => UserClient?.CurrentPatient;
        protected System.Drawing.Size m_client_size = TabletPCMode.ClientSize;
        protected Button but_back1 = new Button(), but_kb = new Button(), but_print_screen = new Button(), but_help = new Button(), but_about = new Button();
        public BannerDlg() { }
        protected void Apply() { }
        protected virtual void OnBack(object sender, EventArgs e) { Close(); }
    }
}
