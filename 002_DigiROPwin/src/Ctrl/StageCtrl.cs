using System.Windows.Forms;
using HOPE.Types;

namespace DigiROP_win.Ctrl
{
    // SKELETON: to be implemented
    public class StageCtrl : UserControl
    {
        public void Init(string title, Observation ex, SideEnum side, AspectEnum aspect, Observation last_ex) { }
    }
}
