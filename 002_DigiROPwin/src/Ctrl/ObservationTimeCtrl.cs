using System;
using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    // SKELETON: to be implemented
    public class ObservationTimeCtrl : UserControl
    {
        public DateTime? Time { get; set; }
        public bool HasValue => Time.HasValue;
    }
}
