namespace DigiROP_win
{
    partial class SetTimeDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dateTimeSelectCtrl1 = new DigiROP_win.Ctrl.DateTimeSelectCtrl();
            this.lbl_title = new System.Windows.Forms.Label();
            this.but_save_exit = new System.Windows.Forms.Button();
            this.but_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dateTimeSelectCtrl1
            // 
            this.dateTimeSelectCtrl1.BackColor = System.Drawing.Color.Transparent;
            this.dateTimeSelectCtrl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dateTimeSelectCtrl1.Date = null;
            this.dateTimeSelectCtrl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimeSelectCtrl1.Location = new System.Drawing.Point(481, 215);
            this.dateTimeSelectCtrl1.Name = "dateTimeSelectCtrl1";
            this.dateTimeSelectCtrl1.Size = new System.Drawing.Size(297, 193);
            this.dateTimeSelectCtrl1.TabIndex = 3;
            this.dateTimeSelectCtrl1.TimeOfDay = null;
            this.dateTimeSelectCtrl1.Time = null;
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_title.Location = new System.Drawing.Point(477, 159);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(45, 24);
            this.lbl_title.TabIndex = 1;
            this.lbl_title.Text = "Title";
            // 
            // but_save_exit
            // 
            this.but_save_exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_save_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_save_exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_save_exit.ForeColor = System.Drawing.SystemColors.Window;
            this.but_save_exit.Location = new System.Drawing.Point(1120, 726);
            this.but_save_exit.Name = "but_save_exit";
            this.but_save_exit.Size = new System.Drawing.Size(125, 50);
            this.but_save_exit.TabIndex = 9;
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
            this.but_cancel.Location = new System.Drawing.Point(1017, 726);
            this.but_cancel.Name = "but_cancel";
            this.but_cancel.Size = new System.Drawing.Size(82, 50);
            this.but_cancel.TabIndex = 10;
            this.but_cancel.Text = "Cancel";
            this.but_cancel.UseVisualStyleBackColor = false;
            this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
            // 
            // SetTimeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.but_save_exit);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.dateTimeSelectCtrl1);
            this.Controls.Add(this.lbl_title);
            this.Name = "SetTimeDlg";
            this.Text = "SetTimeDlg";
            this.Controls.SetChildIndex(this.lbl_title, 0);
            this.Controls.SetChildIndex(this.dateTimeSelectCtrl1, 0);
            this.Controls.SetChildIndex(this.but_cancel, 0);
            this.Controls.SetChildIndex(this.but_save_exit, 0);
            this.Controls.SetChildIndex(this.patientBannerCtrl1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
