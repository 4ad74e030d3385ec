/*
 * Holds a nullable observation time and shows it on a button, or "-" when there is none. A click
 * opens a modal SetTimeDlg seeded with the current value, or with TimeConverter.Now when none is
 * set. Only a Save with a non-null result replaces the value.
 */
using HOPE.Util;
using System;
using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    /// <summary>
    /// Shows the date and time of the observation; a click on it opens SetTimeDlg to change it.
    /// </summary>
    public class ObservationTimeCtrl : UserControl
    {
        private System.Windows.Forms.Label lbl_caption;
        private System.Windows.Forms.Button but_time;
        DateTime? m_time = null;

        public ObservationTimeCtrl()
        {
            InitializeComponent();
        }

        public DateTime? Time
        {
            get => m_time;
            set
            {
                m_time = value;
                // Setting this property is the only place the button text is updated after layout,
                // so the text follows m_time.
                but_time.Text = StringUtil.ToString(DateUtil.ToString(m_time, true), "-");
            }
        }

        public bool HasValue => Time.HasValue;

        private void but_time_Click(object sender, EventArgs e)
        {
            SetTimeDlg dlg = new SetTimeDlg(Time ?? TimeConverter.Now, "Date and time of the examination or treatment");
            dlg.ShowDialog();
            // A cleared date or time leaves the shown time as it was.
            if (dlg.Result == SetTimeDlg.DialogResult.Save && dlg.LocalTime.HasValue)
                Time = dlg.LocalTime;
        }

        private void InitializeComponent()
        {
            this.lbl_caption = new System.Windows.Forms.Label();
            this.but_time = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_caption
            // 
            this.lbl_caption.AutoSize = true;
            this.lbl_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_caption.Location = new System.Drawing.Point(3, 0);
            this.lbl_caption.Name = "lbl_caption";
            this.lbl_caption.Text = "date and time";
            // 
            // but_time
            // 
            this.but_time.BackColor = System.Drawing.Color.White;
            this.but_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_time.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.but_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_time.Location = new System.Drawing.Point(3, 22);
            this.but_time.Name = "but_time";
            this.but_time.Size = new System.Drawing.Size(300, 44);
            this.but_time.Text = "-";
            this.but_time.UseVisualStyleBackColor = false;
            this.but_time.Click += new System.EventHandler(this.but_time_Click);
            // 
            // ObservationTimeCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbl_caption);
            this.Controls.Add(this.but_time);
            this.Name = "ObservationTimeCtrl";
            this.Size = new System.Drawing.Size(317, 69);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
