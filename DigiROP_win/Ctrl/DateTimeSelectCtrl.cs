/*
 * Edits a nullable local date and time as three parts. The date comes from the DatePicker2, and
 * the hour and minute come from two SpinnerCtrler text boxes limited to 0–23 and 0–59. Time joins
 * and splits these parts. The PMA label is refreshed when Date is set and when the picker raises
 * ValueChanged. Init supplies the patient; until it runs, the label reads "PMA -".
 */
using DigiROP.Util;
using HOPE.Types;
using System;
using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    /// <summary>
    /// Date (a DatePicker2) and time of day (hour and minute spinners that wrap), with the patient's
    /// PMA at the chosen date. Time is null while the date, the hour or the minute is empty.
    /// </summary>
    public class DateTimeSelectCtrl : UserControl
    {
        private ZALTANO.DatePicker2 datePicker;
        private System.Windows.Forms.TextBox txt_hour, txt_minute;
        private System.Windows.Forms.Button but_hour_up, but_hour_down, but_minute_up, but_minute_down;
        private System.Windows.Forms.Label lbl_date, lbl_time, lbl_colon, lbl_pma;

        protected SpinnerCtrler m_hour, m_minute;
        /// <summary>
        /// Null until Init. While it is null, ShowPMA gets no PMA and falls back to "-".
        /// </summary>
        ROPPatient m_patient;

        public DateTimeSelectCtrl()
        {
            InitializeComponent();

            m_hour = new SpinnerCtrler(txt_hour, but_hour_up, but_hour_down, 0, 23);
            m_minute = new SpinnerCtrler(txt_minute, but_minute_up, but_minute_down, 0, 59);
            datePicker.ValueChanged += OnDateChanged;
        }

        public void Init(ROPPatient patient, DateTime localTime)
        {
            m_patient = patient;
            // Setting Time sets Date, which recomputes the PMA for the new patient, and then the
            // hour and minute.
            Time = localTime;
        }

        public DateTime? Date
        {
            // .Date drops any time part the picker holds, so the Time getter does not add the time
            // of day twice.
            get => datePicker.GetValue()?.Date;
            set
            {
                datePicker.SetValue(value);
                ShowPMA();
            }
        }

        public TimeSpan? TimeOfDay
        {
            // For example, hour 9 and minute 5 give 09:05:00. If either spinner is empty, the
            // result is null rather than a partial time.
            get => (m_hour.Value.HasValue && m_minute.Value.HasValue) ? new TimeSpan(m_hour.Value.Value, m_minute.Value.Value, 0) : (TimeSpan?)null;
            set
            {
                m_hour.Value = value?.Hours;
                m_minute.Value = value?.Minutes;
            }
        }

        public DateTime? Time
        {
            // A date at midnight plus 14:30 gives 14:30 on that day. If the date or the time of
            // day is missing, the result is null.
            get => (Date.HasValue && TimeOfDay.HasValue) ? Date.Value + TimeOfDay.Value : (DateTime?)null;
            set
            {
                // A null value clears the date and both spinners.
                Date = value?.Date;
                TimeOfDay = value?.TimeOfDay;
            }
        }

        private void OnDateChanged(object sender, EventArgs e)
        {
            ShowPMA();
        }

        protected void ShowPMA()
        {
            DateTime? date = Date;
            // With no date or no patient, the PMA is null and the label shows "-".
            lbl_pma.Text = "PMA " + DigiROPText.ToString(date.HasValue ? m_patient?.PMA(date.Value) : null, "-");
        }

        static System.Windows.Forms.Button NewSpinButton(string text, int x, int y)
        {
            var b = new System.Windows.Forms.Button();
            b.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            b.Location = new System.Drawing.Point(x, y);
            b.Size = new System.Drawing.Size(56, 30);
            b.Text = text;
            b.UseVisualStyleBackColor = true;
            return b;
        }

        private void InitializeComponent()
        {
            this.datePicker = new ZALTANO.DatePicker2();
            this.txt_hour = new System.Windows.Forms.TextBox();
            this.txt_minute = new System.Windows.Forms.TextBox();
            this.but_hour_up = NewSpinButton("+", 96, 52);
            this.but_hour_down = NewSpinButton("-", 96, 122);
            this.but_minute_up = NewSpinButton("+", 176, 52);
            this.but_minute_down = NewSpinButton("-", 176, 122);
            this.lbl_date = new System.Windows.Forms.Label();
            this.lbl_time = new System.Windows.Forms.Label();
            this.lbl_colon = new System.Windows.Forms.Label();
            this.lbl_pma = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_date
            // 
            this.lbl_date.AutoSize = true;
            this.lbl_date.Location = new System.Drawing.Point(8, 14);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Text = "date";
            // 
            // datePicker
            // 
            this.datePicker.Location = new System.Drawing.Point(92, 10);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(174, 31);
            // 
            // lbl_time
            // 
            this.lbl_time.AutoSize = true;
            this.lbl_time.Location = new System.Drawing.Point(8, 92);
            this.lbl_time.Name = "lbl_time";
            this.lbl_time.Text = "time";
            // 
            // txt_hour
            // 
            this.txt_hour.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_hour.Location = new System.Drawing.Point(96, 84);
            this.txt_hour.Name = "txt_hour";
            this.txt_hour.Size = new System.Drawing.Size(56, 35);
            this.txt_hour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_colon
            // 
            this.lbl_colon.AutoSize = true;
            this.lbl_colon.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_colon.Location = new System.Drawing.Point(156, 86);
            this.lbl_colon.Name = "lbl_colon";
            this.lbl_colon.Text = ":";
            // 
            // txt_minute
            // 
            this.txt_minute.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_minute.Location = new System.Drawing.Point(176, 84);
            this.txt_minute.Name = "txt_minute";
            this.txt_minute.Size = new System.Drawing.Size(56, 35);
            this.txt_minute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_pma
            // 
            this.lbl_pma.AutoSize = true;
            this.lbl_pma.Location = new System.Drawing.Point(8, 160);
            this.lbl_pma.Name = "lbl_pma";
            this.lbl_pma.Text = "PMA -";
            // 
            // DateTimeSelectCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbl_date);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.lbl_time);
            this.Controls.Add(this.but_hour_up);
            this.Controls.Add(this.txt_hour);
            this.Controls.Add(this.but_hour_down);
            this.Controls.Add(this.lbl_colon);
            this.Controls.Add(this.but_minute_up);
            this.Controls.Add(this.txt_minute);
            this.Controls.Add(this.but_minute_down);
            this.Controls.Add(this.lbl_pma);
            this.Name = "DateTimeSelectCtrl";
            this.Size = new System.Drawing.Size(297, 193);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
