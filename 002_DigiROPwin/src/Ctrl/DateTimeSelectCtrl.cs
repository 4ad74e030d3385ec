using System;
using System.Windows.Forms;
using HOPE.Types;

namespace DigiROP_win.Ctrl
{
    // SKELETON: to be implemented
    public class DateTimeSelectCtrl : UserControl
    {
        public void Init(ROPPatient patient, DateTime localTime) { }
        public DateTime? Time { get; set; }
        public DateTime? Date { get; set; }
        public TimeSpan? TimeOfDay { get; set; }
    }
}
