using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    // SKELETON: to be implemented
    public class ScoreCtrl : UserControl
    {
        public int? Score { get; set; }
    }
}
