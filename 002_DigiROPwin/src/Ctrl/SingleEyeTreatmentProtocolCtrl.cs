using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HOPE.Types;

namespace DigiROP_win.Ctrl
{
    // SKELETON: to be implemented
    public class SingleEyeTreatmentProtocolCtrl : UserControl
    {
        public void Init(string title, Observation obs, SideEnum side, Color color, CodeSystem treatmentCodes) { }
        public void ViewToModel() { }
        public void ModelToView() { }
        public List<Code> TreatmentCodes => new List<Code>();
    }
}
