/*
 * A user control that edits one eye's findings in an Observation. It has nasal and temporal stage
 * sub-controls, option, hemorrhage and notch inputs, and a score readout. Init must run before any
 * click, because it stores the examination and side that the click handler reads and writes. Each
 * click on a sub-control copies the option, hemorrhage and notch values into the examination and
 * then refreshes the view, which recalculates the score and raises OnScoreCalculated.
 */
using DigiROP.Util;
using HOPE.Types;
using HOPE.Util;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    public partial class SingleEyeProtocolCtrl : UserControl
    {
        /// <summary>
        /// Raised on every view refresh, including the one at the end of Init.
        /// </summary>
        public event EventHandler OnScoreCalculated;

        public Observation Examination; 
        public SideEnum Side;

        Control[] MyControls;
        public SingleEyeProtocolCtrl()
        {
            InitializeComponent();


            // These are the sub-controls that SetColor recolors; the score control and title keep
            // their own colors.
            MyControls = new Control[] { stageCtrl_nasal, stageCtrl_temporal, option_Ctrl, ynCtrl_hemmorage, ynCtrl_notch };

            stageCtrl_nasal.Click += On_Click;
            stageCtrl_temporal.Click += On_Click;

            option_Ctrl.Click += On_Click;
            ynCtrl_hemmorage.Click += On_Click;
            ynCtrl_notch.Click += On_Click;

        }


        public void Init(string title, Observation ex,  SideEnum side, Observation last_ex)
        {
            lbl_title.Text = StringUtil.ToString(title, "");
            Examination = ex;
            Side = side;

            stageCtrl_nasal.Init("NASAL", ex, side,  AspectEnum.Nasal, last_ex);
            stageCtrl_temporal.Init("TEMPORAL", ex, side,  AspectEnum.Temporal, last_ex);

            option_Ctrl.Init("Option", ex.Option(side));
            ynCtrl_hemmorage.Init("Hemorrhage", ex.Haemorrhage(side));
            ynCtrl_notch.Init("Notch", ex.Notch(side));

            ModelToView();
        }
        

        public void SetColor(System.Drawing.Color color)
        {
            this.BackColor = color;
            foreach (var c in MyControls)
                c.BackColor = color;
        }

        void On_Click(object sender, EventArgs e)
        {
            ViewToModel();
            ModelToView();
        }

        protected void ViewToModel()
        {
            Examination.SetOption(Side, option_Ctrl.Value);
            Examination.SetHaemorrhage(Side, ynCtrl_hemmorage.Value);
            Examination.SetNotch(Side, ynCtrl_notch.Value);
        }

        protected void ModelToView()
        {
            var nasal_stage = Examination.Stage(Side, AspectEnum.Nasal);
            var temporal_stage = Examination.Stage(Side, AspectEnum.Temporal);

            // A stage-5 result in either aspect overrides the option input. On a click this runs
            // after ViewToModel, so the option already written to the model is left as it was.
            if (nasal_stage == StageCode.Stage_5 || temporal_stage == StageCode.Stage_5)
                option_Ctrl.Select(null);

            // The ?. leaves Score null when CalcScore returns null.
            scoreCtrl1.Score = Examination.CalcScore(Side)?.Score;
            OnScoreCalculated?.Invoke(this, new EventArgs());
        }
    }
}
