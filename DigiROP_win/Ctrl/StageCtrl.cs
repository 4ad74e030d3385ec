/*
 * Edits the stage and zone of one side and aspect of an Observation, with two button rows kept by
 * ButtonValueMgr. Init binds observation, side and aspect, shows the stored values and an optional
 * hint from an earlier observation. Each pick is written with SetStage or SetZone before Click is
 * raised. Init must precede any click, since the handlers use m_ex.
 */
using DigiROP.Util;
using HOPE.Types;
using HOPE.Util;
using System;
using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    /// <summary>
    /// Stage and zone of one aspect of one eye. A pick is written straight into the observation,
    /// then Click is raised, since a UserControl does not raise it for its buttons.
    /// </summary>
    public class StageCtrl : UserControl
    {
        static readonly Code[] Stages = { StageCode.Undefined, StageCode.Stage_0, StageCode.Stage_1, StageCode.Stage_2,
                                          StageCode.Stage_3, StageCode.Stage_4A, StageCode.Stage_4B, StageCode.Stage_5 };
        /// <summary>
        /// Undefined is last here but first among Stages, so its button is at the right end of the
        /// zone row.
        /// </summary>
        static readonly Code[] Zones = { ZoneCode.Zone_I, ZoneCode.Zone_II, ZoneCode.Zone_IIP, ZoneCode.Zone_III, ZoneCode.Undefined };

        protected ButtonValueMgr<Code> StageButtons = new ButtonValueMgr<Code>(null);
        protected ButtonValueMgr<Code> ZoneButtons = new ButtonValueMgr<Code>(null);

        Observation m_ex;
        SideEnum m_side;
        AspectEnum m_aspect;

        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_last;
        private System.Windows.Forms.Label lbl_stage;
        private System.Windows.Forms.Label lbl_zone;

        public StageCtrl()
        {
            InitializeComponent();

            // The stage row is at y 8 and the zone row at y 56.
            AddButtons(StageButtons, Stages, 8);
            AddButtons(ZoneButtons, Zones, 56);
            StageButtons.Click += OnStageClick;
            ZoneButtons.Click += OnZoneClick;
        }

        /// <summary>
        /// Shows the stage and zone stored in ex; last_ex (may be null) gives the hint of the
        /// previous examination for the same side and aspect.
        /// </summary>
        public void Init(string title, Observation ex, SideEnum side, AspectEnum aspect, Observation last_ex)
        {
            m_ex = ex;
            m_side = side;
            m_aspect = aspect;

            lbl_title.Text = StringUtil.ToString(title, "");
            StageButtons.Selected = ex.Stage(side, aspect);
            ZoneButtons.Selected = ex.Zone(side, aspect);

            // The hint reads "last: " + stage text + "/" + zone text, with "-" passed to both text
            // helpers; no earlier observation leaves the label empty.
            lbl_last.Text = last_ex == null ? "" :
                "last: " + DigiROPText.StageString(last_ex.Stage(side, aspect), "-") + "/" + DigiROPText.ZoneString(last_ex.Zone(side, aspect), "-");
        }

        void OnStageClick(object sender, EventArgs e)
        {
            // The value is stored before Click is raised, so a listener reading the observation
            // sees the new stage.
            m_ex.SetStage(m_side, m_aspect, StageButtons.Selected);
            OnClick(EventArgs.Empty);
        }

        void OnZoneClick(object sender, EventArgs e)
        {
            m_ex.SetZone(m_side, m_aspect, ZoneButtons.Selected);
            OnClick(EventArgs.Empty);
        }

        void AddButtons(ButtonValueMgr<Code> mgr, Code[] codes, int y)
        {
            for (int i = 0; i < codes.Length; i++)
            {
                var b = new System.Windows.Forms.Button();
                b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                b.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
                // Buttons start at x 150 and step by 56 (52 wide plus a 4 px gap); the eighth
                // stage ends at 594, inside the 607 px control.
                b.Location = new System.Drawing.Point(150 + i * 56, y);
                b.Size = new System.Drawing.Size(52, 42);
                b.Text = codes[i].code;
                Controls.Add(b);
                mgr.Add(b, codes[i]);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_last = new System.Windows.Forms.Label();
            this.lbl_stage = new System.Windows.Forms.Label();
            this.lbl_zone = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Location = new System.Drawing.Point(4, 8);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Text = "Aspect";
            // 
            // lbl_last
            // 
            this.lbl_last.AutoSize = true;
            this.lbl_last.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_last.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_last.Location = new System.Drawing.Point(4, 66);
            this.lbl_last.Name = "lbl_last";
            this.lbl_last.Text = "";
            // 
            // lbl_stage
            // 
            this.lbl_stage.AutoSize = true;
            this.lbl_stage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_stage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_stage.Location = new System.Drawing.Point(106, 22);
            this.lbl_stage.Name = "lbl_stage";
            this.lbl_stage.Text = "stage";
            // 
            // lbl_zone
            // 
            this.lbl_zone.AutoSize = true;
            this.lbl_zone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_zone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_zone.Location = new System.Drawing.Point(106, 70);
            this.lbl_zone.Name = "lbl_zone";
            this.lbl_zone.Text = "zone";
            // 
            // StageCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.lbl_last);
            this.Controls.Add(this.lbl_stage);
            this.Controls.Add(this.lbl_zone);
            this.Name = "StageCtrl";
            this.Size = new System.Drawing.Size(607, 108);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
