using System.Windows.Forms;
using HOPE.Types;

namespace DigiROP_win.Ctrl
{
    // SKELETON: to be implemented
    public class YNCtrl : UserControl
    {
        public void Init(string title, Code value) { }
        public Code Value { get; set; }
        public bool BoolValue { get; set; }
    }
}
