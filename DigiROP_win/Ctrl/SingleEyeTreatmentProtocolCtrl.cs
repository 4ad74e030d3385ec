/*
 * Edits one side's treatment in an Observation. Init binds the observation, side and back colour,
 * and builds one checkbox per concept of the given code system. ModelToView fills checkboxes, type
 * and laser buttons and text fields from the observation. ViewToModel writes type, laser type,
 * numbers and texts back, but not the ticks. Init has to run before either call, since both use
 * m_obs and the checkboxes it creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DigiROP.Util;
using HOPE.Types;
using HOPE.Util;

namespace DigiROP_win.Ctrl
{
    /// <summary>
    /// Treatment protocol of one eye: the treatment codes offered for the side (ticked from the
    /// observation's diagnosis list, where the dialog stores them) and the treatment details of the
    /// side. The laser, anti-VEGF and other-surgery fields are open only for that treatment type.
    /// </summary>
    public class SingleEyeTreatmentProtocolCtrl : UserControl
    {
        /// <summary>
        /// Types and TypeTexts are parallel arrays: the same index gives a button's code and
        /// caption, so both must keep the same length and order.
        /// </summary>
        static readonly Code[] Types = { TreatmentCode.Undefined, TreatmentCode.Laser, TreatmentCode.Cryo, TreatmentCode.AntiVEGFInjection,
                                         TreatmentCode.Vitrectomy, TreatmentCode.Cerclage, TreatmentCode.OtherSurgery };
        static readonly string[] TypeTexts = { "-", "Laser", "Cryo", "Anti-VEGF", "Vitrectomy", "Cerclage", "Other" };
        static readonly Code[] LaserTypes = { LaserTreatmentCode.Diode, LaserTreatmentCode.Argon, LaserTreatmentCode.Unknown };

        protected ButtonValueMgr<Code> TypeButtons = new ButtonValueMgr<Code>(null);
        protected ButtonValueMgr<Code> LaserButtons = new ButtonValueMgr<Code>(null);
        /// <summary>
        /// Shared by ViewToModel and ModelToView to convert between text boxes and numbers.
        /// </summary>
        protected ZALTANO.TextBoxParser m_parser = new ZALTANO.TextBoxParser();

        Observation m_obs;
        SideEnum m_side;

        private System.Windows.Forms.Label lbl_title, lbl_codes, lbl_type;
        private System.Windows.Forms.Panel pnl_codes;
        private System.Windows.Forms.GroupBox grp_laser, grp_antivegf, grp_other;
        private System.Windows.Forms.TextBox txt_spots, txt_strength, txt_preparation, txt_dose, txt_other;

        public SingleEyeTreatmentProtocolCtrl()
        {
            // This must come first: the buttons are added to this control and to grp_laser, which
            // it creates. Type buttons after the first start at i*94-30 (64, 158, … 534), and the
            // last ends at 624, the right edge of the groups.
            InitializeComponent();

            // "-" is narrow, so "Vitrectomy" fits on one line.
            for (int i = 0; i < Types.Length; i++)
                TypeButtons.Add(NewButton(this, TypeTexts[i], i == 0 ? 16 : i * 94 - 30, 166, i == 0 ? 44 : 90), Types[i]);
            // Laser buttons sit inside grp_laser at x 10, 98 and 186, captioned with each code's
            // code string.
            for (int i = 0; i < LaserTypes.Length; i++)
                LaserButtons.Add(NewButton(grp_laser, LaserTypes[i].code, 10 + i * 88, 26, 84), LaserTypes[i]);
            // Only type picks are hooked, because they alone change which detail groups are
            // enabled.
            TypeButtons.Click += OnTypeClick;
        }

        public void Init(string title, Observation obs, SideEnum side, Color color, CodeSystem treatmentCodes)
        {
            m_obs = obs;
            m_side = side;
            lbl_title.Text = StringUtil.ToString(title, "");
            BackColor = color;

            // Clearing first lets Init be called again without piling up checkboxes from an
            // earlier code system.
            pnl_codes.Controls.Clear();
            int y = 0;
            // Checkboxes stack 34 px apart (y = 0, 34, 68, …) in code-system order.
            foreach (CodeableConcept cc in treatmentCodes.concepts.ExistingItems())
            {
                var cb = new System.Windows.Forms.CheckBox();
                cb.AutoSize = true;
                cb.Location = new System.Drawing.Point(0, y);
                // TreatmentCodes and ModelToView cast this Tag back to Code, so the coding must be
                // a Code.
                cb.Tag = cc.coding;
                cb.Text = cc.text;
                pnl_codes.Controls.Add(cb);
                y += 34;
            }
        }

        /// <summary>
        /// A new list on every read, of the offered codes that are ticked.
        /// </summary>
        public List<Code> TreatmentCodes
        {
            get
            {
                List<Code> result = new List<Code>();
                // Casts every panel child to CheckBox; only Init adds to pnl_codes, and it adds
                // only checkboxes.
                foreach (System.Windows.Forms.CheckBox cb in pnl_codes.Controls)
                    if (cb.Checked)
                        result.Add((Code)cb.Tag);
                return result;
            }
        }

        /// <summary>
        /// Writes the treatment details of the side; a number that does not parse is stored as
        /// empty. The ticked codes are read through TreatmentCodes.
        /// </summary>
        public void ViewToModel()
        {
            // The parser is reset before the fields are read again.
            m_parser.Reset();
            // All details are written whatever type is picked, so values in a disabled group are
            // still stored.
            m_obs.SetTreatmentType(m_side, TypeButtons.Selected);
            m_obs.SetLaserTreatmentType(m_side, LaserButtons.Selected);
            // The decimal is cast to int, which drops the fraction: "12.7" is stored as 12.
            m_obs.SetLaserNbrSpots(m_side, (int?)m_parser.ToNullableDecimal(txt_spots));
            m_obs.SetLaserStrength(m_side, (int?)m_parser.ToNullableDecimal(txt_strength));
            // An empty box is stored as null, not as an empty string.
            m_obs.SetAntiVEGFPreparation(m_side, string.IsNullOrEmpty(txt_preparation.Text) ? null : txt_preparation.Text);
            m_obs.SetAntiVEGFDose(m_side, (double?)m_parser.ToNullableDecimal(txt_dose));
            m_obs.SetOtherSurgeryDescription(m_side, string.IsNullOrEmpty(txt_other.Text) ? null : txt_other.Text);
        }

        public void ModelToView()
        {
            // A box is ticked when its Code is in the stored list, compared with List.Contains.
            List<Code> stored = m_obs.DiagnosisList();
            foreach (System.Windows.Forms.CheckBox cb in pnl_codes.Controls)
                cb.Checked = stored.Contains((Code)cb.Tag);

            TypeButtons.Selected = m_obs.TreatmentType(m_side);
            LaserButtons.Selected = m_obs.LaserTreatmentType(m_side);
            m_parser.SetInt(txt_spots, m_obs.LaserNbrSpots(m_side));
            m_parser.SetInt(txt_strength, m_obs.LaserStrength(m_side));
            txt_preparation.Text = StringUtil.ToString(m_obs.AntiVEGFPreparation(m_side), "");
            m_parser.Set(txt_dose, m_obs.AntiVEGFDose(m_side));
            txt_other.Text = StringUtil.ToString(m_obs.OtherSurgeryDescription(m_side), "");
            // Brings group enablement into line with the loaded type.
            EnableDetails();
        }

        void OnTypeClick(object sender, EventArgs e)
        {
            EnableDetails();
        }

        /// <summary>
        /// Each group is enabled only for its own type; Undefined, Cryo, Vitrectomy and Cerclage
        /// disable all three.
        /// </summary>
        protected void EnableDetails()
        {
            Code type = TypeButtons.Selected;
            grp_laser.Enabled = type == TreatmentCode.Laser;
            grp_antivegf.Enabled = type == TreatmentCode.AntiVEGFInjection;
            grp_other.Enabled = type == TreatmentCode.OtherSurgery;
        }

        /// <summary>
        /// Adds the button to parent and returns it so the caller can register it with a manager.
        /// </summary>
        static System.Windows.Forms.Button NewButton(Control parent, string text, int x, int y, int width)
        {
            var b = new System.Windows.Forms.Button();
            b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            b.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            b.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            b.Location = new System.Drawing.Point(x, y);
            b.Size = new System.Drawing.Size(width, 44);
            b.Text = text;
            parent.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Caption at x 10, set 4 px lower than its box at x 180 so the text lines up; both go into
        /// parent.
        /// </summary>
        static System.Windows.Forms.TextBox NewField(Control parent, string caption, int y, int width)
        {
            var lbl = new System.Windows.Forms.Label();
            lbl.AutoSize = true;
            lbl.Location = new System.Drawing.Point(10, y + 4);
            lbl.Text = caption;
            var txt = new System.Windows.Forms.TextBox();
            txt.Location = new System.Drawing.Point(180, y);
            txt.Size = new System.Drawing.Size(width, 29);
            parent.Controls.Add(lbl);
            parent.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Unlike NewButton and NewField, the group is not added to a parent; InitializeComponent
        /// adds it.
        /// </summary>
        static System.Windows.Forms.GroupBox NewGroup(string text, int y, int height)
        {
            var g = new System.Windows.Forms.GroupBox();
            g.Location = new System.Drawing.Point(16, y);
            g.Size = new System.Drawing.Size(608, height);
            g.Text = text;
            return g;
        }

        static System.Windows.Forms.Label NewCaption(string text, int y)
        {
            var lbl = new System.Windows.Forms.Label();
            lbl.AutoSize = true;
            lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            lbl.Location = new System.Drawing.Point(16, y);
            lbl.Text = text;
            return lbl;
        }

        /// <summary>
        /// The groups are created before NewField runs, because each field is added to its group.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_title = NewCaption("Right/Left eye", 0);
            this.lbl_codes = NewCaption("treatment codes", 30);
            this.pnl_codes = new System.Windows.Forms.Panel();
            this.lbl_type = NewCaption("treatment type", 140);
            this.grp_laser = NewGroup("laser", 218, 140);
            this.grp_antivegf = NewGroup("anti-VEGF", 362, 104);
            this.grp_other = NewGroup("other surgery", 470, 64);
            this.SuspendLayout();
            // 
            // pnl_codes
            // 
            this.pnl_codes.Location = new System.Drawing.Point(16, 56);
            this.pnl_codes.Name = "pnl_codes";
            this.pnl_codes.Size = new System.Drawing.Size(608, 80);
            // 
            // group fields
            // 
            this.txt_spots = NewField(this.grp_laser, "number of spots", 74, 100);
            this.txt_strength = NewField(this.grp_laser, "strength", 106, 100);
            this.txt_preparation = NewField(this.grp_antivegf, "preparation", 28, 300);
            this.txt_dose = NewField(this.grp_antivegf, "dose", 64, 100);
            this.txt_other = NewField(this.grp_other, "description", 26, 400);
            // 
            // SingleEyeTreatmentProtocolCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.lbl_codes);
            this.Controls.Add(this.pnl_codes);
            this.Controls.Add(this.lbl_type);
            this.Controls.Add(this.grp_laser);
            this.Controls.Add(this.grp_antivegf);
            this.Controls.Add(this.grp_other);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SingleEyeTreatmentProtocolCtrl";
            this.Size = new System.Drawing.Size(640, 539);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
