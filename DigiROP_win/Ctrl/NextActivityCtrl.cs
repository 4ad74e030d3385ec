/*
 * Lets the user pick the next activity after an examination and, where the activity needs it, a
 * number of days. The choice is written into the current ROPNextActivity in place. Three activity
 * buttons are built from two parallel arrays and grouped in a ButtonValueMgr, and a NumCtrler
 * drives the day box and its four step buttons. Every change ends in ShowResult: an activity
 * click, a day change, a new Value or a new recommendation. ShowResult enables the day controls,
 * shows the resulting date with its PMA, and shows or hides the deviation label. Init must run
 * before the first activity click, since the click handler writes into the current value.
 */
using System;
using System.Windows.Forms;
using HOPE.Types;
using HOPE.Util;
using DigiROP.Util;

namespace DigiROP_win.Ctrl
{
    /// <summary>
    /// Next step after an examination: Examination or Treatment after a number of days, or Done.
    /// Shows the algorithm's recommendation, the resulting date with the PMA then, and flags a
    /// choice outside the recommendation.
    /// </summary>
    public class NextActivityCtrl : UserControl
    {
        /// <summary>
        /// Entry i of Activities and of ActivityWidths gives one button's code and pixel width.
        /// Both arrays must keep the same length and order.
        /// </summary>
        static readonly Code[] Activities = { ActivityCode.Examination, ActivityCode.Treatment, ActivityCode.Completed };
        static readonly int[] ActivityWidths = { 130, 112, 70 };

        protected ButtonValueMgr<Code> ActivityButtons = new ButtonValueMgr<Code>(null);
        protected ZALTANO.NumCtrler m_days;

        ROPPatient m_patient;
        DateTime m_examination_time;
        ROPNextActivity m_value;
        DigiROPActionAlgorithm.Recommendation m_rec;

        private System.Windows.Forms.Label lbl_recommendation, lbl_days, lbl_result, lbl_deviation;
        private System.Windows.Forms.Button but_minus_fast, but_minus, but_plus, but_plus_fast;
        private System.Windows.Forms.TextBox txt_days;

        public NextActivityCtrl()
        {
            InitializeComponent();

            // Buttons are placed left to right with 4 px gaps. x runs 4, 138, 254, so the last
            // button ends at 324, just left of the -7 button at 330.
            int x = 4;
            for (int i = 0; i < Activities.Length; i++)
            {
                ActivityButtons.Add(NewButton(Activities[i].code, x, ActivityWidths[i]), Activities[i]);
                x += ActivityWidths[i] + 4;
            }
            ActivityButtons.Click += OnActivityClick;

            m_days = new ZALTANO.NumCtrler(but_plus, but_plus_fast, but_minus, but_minus_fast, txt_days, 0, 1, 7, 0, 99);
            m_days.ValueChanged += OnDaysChanged;
            // NumCtrler labels both week buttons "x7"; the sign tells them apart.
            but_minus_fast.Text = "-7";
            but_plus_fast.Text = "+7";
        }

        public void Init(ROPPatient patient, DateTime examinationTime)
        {
            m_patient = patient;
            m_examination_time = examinationTime;
            // A fresh ROPNextActivity gives the click handlers a value to write into.
            Value = new ROPNextActivity();
        }

        public ROPNextActivity Value
        {
            get => m_value;
            set
            {
                m_value = value;
                // A null value clears the selection. When the value has no day count, the day box
                // keeps its last number.
                ActivityButtons.Selected = m_value?.NextActivityCode;
                if (m_value?.NextActivityDays != null)
                    m_days.Set(m_value.NextActivityDays.Value);
                ShowResult();
            }
        }

        /// <summary>
        /// rec may be null: there is then no recommendation, and any choice counts as outside it.
        /// </summary>
        public void SetRecommendation(DigiROPActionAlgorithm.Recommendation rec)
        {
            m_rec = rec;
            if (rec == null)
                lbl_recommendation.Text = "No recommendation";
            else
                lbl_recommendation.Text = "Recommended: " + StringUtil.ToString(rec.ActivityCode, "-") + (rec.ActivityCode == ActivityCode.Completed ? "" :
                    " in " + (rec.MinDays == rec.MaxDays ? rec.MinDays.ToString() : rec.MinDays + "-" + rec.MaxDays) + " days");
            ShowResult();
        }

        void OnActivityClick(object sender, EventArgs e)
        {
            m_value.NextActivityCode = ActivityButtons.Selected;
            // Days are copied from the day box only when RequiresDays is true; otherwise they are
            // cleared, so a count left from an earlier choice is not kept.
            m_value.NextActivityDays = m_value.RequiresDays ? (int)m_days.Value : (int?)null;
            ShowResult();
        }

        void OnDaysChanged(object sender, EventArgs e)
        {
            // Without a value, or when the activity needs no days, the count is shown but not
            // stored.
            if (m_value != null && m_value.RequiresDays)
                m_value.NextActivityDays = (int)m_days.Value;
            ShowResult();
        }

        protected void ShowResult()
        {
            bool days = m_value != null && m_value.RequiresDays;
            // The day controls are usable only while the chosen activity requires days.
            m_days.Enable(days);

            lbl_result.Text = "";
            if (days && m_value.NextActivityDays.HasValue)
            {
                // For example, 10 days after the examination time shows that later date, with the
                // patient's PMA on it or "-" without a patient.
                DateTime date = m_examination_time.AddDays(m_value.NextActivityDays.Value);
                lbl_result.Text = DateUtil.ToString(date) + "   PMA " + DigiROPText.ToString(m_patient?.PMA(date), "-");
            }
            // Nothing chosen yet is no deviation; a choice without a recommendation is one.
            lbl_deviation.Visible = m_value?.NextActivityCode != null && !DigiROPActionAlgorithm.IsInside(m_rec, m_value);
        }

        /// <summary>
        /// NewButton adds the button to Controls itself, so InitializeComponent adds only the other
        /// controls. It builds both the activity buttons and the day step buttons.
        /// </summary>
        System.Windows.Forms.Button NewButton(string text, int x, int width)
        {
            var b = new System.Windows.Forms.Button();
            b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            b.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            b.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            b.Location = new System.Drawing.Point(x, 40);
            b.Size = new System.Drawing.Size(width, 50);
            b.Text = text;
            Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            this.lbl_recommendation = new System.Windows.Forms.Label();
            this.but_minus_fast = NewButton("-7", 330, 44);
            this.but_minus = NewButton("-1", 376, 44);
            this.txt_days = new System.Windows.Forms.TextBox();
            this.but_plus = NewButton("+1", 474, 44);
            this.but_plus_fast = NewButton("+7", 520, 44);
            this.lbl_days = new System.Windows.Forms.Label();
            this.lbl_result = new System.Windows.Forms.Label();
            this.lbl_deviation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_recommendation
            // 
            this.lbl_recommendation.Location = new System.Drawing.Point(4, 6);
            this.lbl_recommendation.Name = "lbl_recommendation";
            this.lbl_recommendation.Size = new System.Drawing.Size(616, 28);
            this.lbl_recommendation.Text = "No recommendation";
            // 
            // txt_days
            // 
            this.txt_days.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_days.Location = new System.Drawing.Point(422, 44);
            this.txt_days.Name = "txt_days";
            this.txt_days.Size = new System.Drawing.Size(50, 38);
            this.txt_days.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_days
            // 
            this.lbl_days.AutoSize = true;
            this.lbl_days.Location = new System.Drawing.Point(566, 54);
            this.lbl_days.Name = "lbl_days";
            this.lbl_days.Text = "days";
            // 
            // lbl_result
            // 
            this.lbl_result.Location = new System.Drawing.Point(4, 100);
            this.lbl_result.Name = "lbl_result";
            this.lbl_result.Size = new System.Drawing.Size(616, 28);
            // 
            // lbl_deviation
            // 
            this.lbl_deviation.AutoSize = true;
            this.lbl_deviation.BackColor = System.Drawing.Color.Khaki;
            this.lbl_deviation.Location = new System.Drawing.Point(4, 134);
            this.lbl_deviation.Name = "lbl_deviation";
            this.lbl_deviation.Text = "Outside the recommendation";
            this.lbl_deviation.Visible = false;
            // 
            // NextActivityCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbl_recommendation);
            this.Controls.Add(this.txt_days);
            this.Controls.Add(this.lbl_days);
            this.Controls.Add(this.lbl_result);
            this.Controls.Add(this.lbl_deviation);
            this.Name = "NextActivityCtrl";
            this.Size = new System.Drawing.Size(626, 171);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
