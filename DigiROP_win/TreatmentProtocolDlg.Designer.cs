namespace DigiROP_win
{
    partial class TreatmentProtocolDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                m_screeningDlg?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.but_save_exit = new System.Windows.Forms.Button();
            this.but_cancel = new System.Windows.Forms.Button();
            this.observationTimeCtrl1 = new DigiROP_win.Ctrl.ObservationTimeCtrl();
            this.RightEyeCtrl = new DigiROP_win.Ctrl.SingleEyeTreatmentProtocolCtrl();
            this.LeftEyeCtrl = new DigiROP_win.Ctrl.SingleEyeTreatmentProtocolCtrl();
            this.but_to_screening = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // but_back1
            // 
            this.but_back1.FlatAppearance.BorderSize = 2;
            // 
            // but_kb
            // 
            this.but_kb.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_print_screen
            // 
            this.but_print_screen.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_help
            // 
            this.but_help.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_save_exit
            // 
            this.but_save_exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_save_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_save_exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_save_exit.ForeColor = System.Drawing.SystemColors.Window;
            this.but_save_exit.Location = new System.Drawing.Point(1147, 738);
            this.but_save_exit.Name = "but_save_exit";
            this.but_save_exit.Size = new System.Drawing.Size(125, 50);
            this.but_save_exit.TabIndex = 3;
            this.but_save_exit.Text = "Save and exit";
            this.but_save_exit.UseVisualStyleBackColor = false;
            this.but_save_exit.Click += new System.EventHandler(this.but_save_exit_Click);
            // 
            // but_cancel
            // 
            this.but_cancel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.but_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_cancel.ForeColor = System.Drawing.SystemColors.Window;
            this.but_cancel.Location = new System.Drawing.Point(1059, 738);
            this.but_cancel.Name = "but_cancel";
            this.but_cancel.Size = new System.Drawing.Size(82, 50);
            this.but_cancel.TabIndex = 3;
            this.but_cancel.Text = "Cancel";
            this.but_cancel.UseVisualStyleBackColor = false;
            this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
            // 
            // observationTimeCtrl1
            // 
            this.observationTimeCtrl1.Time = null;
            this.observationTimeCtrl1.Location = new System.Drawing.Point(619, 727);
            this.observationTimeCtrl1.Name = "observationTimeCtrl1";
            this.observationTimeCtrl1.Size = new System.Drawing.Size(333, 69);
            this.observationTimeCtrl1.TabIndex = 12;
            // 
            // RightEyeCtrl
            // 
            this.RightEyeCtrl.Location = new System.Drawing.Point(0, 136);
            this.RightEyeCtrl.Name = "RightEyeCtrl";
            this.RightEyeCtrl.Size = new System.Drawing.Size(640, 539);
            this.RightEyeCtrl.TabIndex = 15;
            // 
            // LeftEyeCtrl
            // 
            this.LeftEyeCtrl.Location = new System.Drawing.Point(640, 136);
            this.LeftEyeCtrl.Name = "LeftEyeCtrl";
            this.LeftEyeCtrl.Size = new System.Drawing.Size(640, 539);
            this.LeftEyeCtrl.TabIndex = 16;
            // 
            // but_to_screening
            // 
            this.but_to_screening.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_to_screening.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_to_screening.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_to_screening.ForeColor = System.Drawing.SystemColors.Window;
            this.but_to_screening.Location = new System.Drawing.Point(51, 738);
            this.but_to_screening.Name = "but_to_screening";
            this.but_to_screening.Size = new System.Drawing.Size(125, 50);
            this.but_to_screening.TabIndex = 3;
            this.but_to_screening.Text = "< Back to screening";
            this.but_to_screening.UseVisualStyleBackColor = false;
            this.but_to_screening.Click += new System.EventHandler(this.but_to_screening_Click);
            // 
            // TreatmentProtocolDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.LeftEyeCtrl);
            this.Controls.Add(this.RightEyeCtrl);
            this.Controls.Add(this.observationTimeCtrl1);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.but_to_screening);
            this.Controls.Add(this.but_save_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TreatmentProtocolDlg";
            this.Text = "TreatmentProtocolDlg";
            this.Load += new System.EventHandler(this.TreatmentProtocolDlg_Load);
            this.Controls.SetChildIndex(this.but_save_exit, 0);
            this.Controls.SetChildIndex(this.but_to_screening, 0);
            this.Controls.SetChildIndex(this.but_cancel, 0);
            this.Controls.SetChildIndex(this.observationTimeCtrl1, 0);
            this.Controls.SetChildIndex(this.patientBannerCtrl1, 0);
            this.Controls.SetChildIndex(this.RightEyeCtrl, 0);
            this.Controls.SetChildIndex(this.LeftEyeCtrl, 0);
            this.ResumeLayout(false);
        }
    }
}
