using System;
using System.Windows.Forms;
using HOPE.Types;
using DigiROP.Util;

namespace DigiROP_win.Ctrl
{
    // SKELETON: to be implemented
    public class NextActivityCtrl : UserControl
    {
        public void Init(ROPPatient patient, DateTime examinationTime) { }
        public ROPNextActivity Value { get; set; }
        public void SetRecommendation(DigiROPActionAlgorithm.Recommendation rec) { }
    }
}
