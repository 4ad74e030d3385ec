/*
 * Shows a nullable score as large centred text in an 80×80 box, recoloured by ROPColorScheme on
 * every set.
 */
using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    /// <summary>
    /// ROP score badge: the score in a box coloured by its band. Null or -1 shows "-".
    /// </summary>
    public class ScoreCtrl : UserControl
    {
        private System.Windows.Forms.Label lbl_score;
        int? m_score = null;

        public ScoreCtrl()
        {
            InitializeComponent();
        }

        public int? Score
        {
            get => m_score;
            set
            {
                // Setting -1 stores null, so the getter then returns null, not -1, and both cases
                // share the "-" text and colour.
                m_score = value == -1 ? null : value;
                lbl_score.Text = m_score.HasValue ? m_score.Value.ToString() : "-";
                ROPColorScheme.ScoreColorScheme(m_score).Apply(this);
            }
        }

        private void InitializeComponent()
        {
            this.lbl_score = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_score
            // 
            this.lbl_score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_score.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_score.Name = "lbl_score";
            this.lbl_score.Text = "-";
            this.lbl_score.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ScoreCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbl_score);
            this.Name = "ScoreCtrl";
            this.Size = new System.Drawing.Size(80, 80);
            this.ResumeLayout(false);
        }
    }
}
