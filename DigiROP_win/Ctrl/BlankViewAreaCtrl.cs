/*
 * A plain user control whose size and background color come from its designer part.
 */
using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    public partial class BlankViewAreaCtrl : UserControl
    {
        public BlankViewAreaCtrl()
        {
            InitializeComponent();
        }
    }
}
