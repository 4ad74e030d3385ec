namespace DigiROP_win
{
    partial class EditActivityDlg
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
            this.lbl_type_caption = new System.Windows.Forms.Label();
            this.lbl_type = new System.Windows.Forms.Label();
            this.lbl_title_caption = new System.Windows.Forms.Label();
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_time_caption = new System.Windows.Forms.Label();
            this.lbl_time = new System.Windows.Forms.Label();
            this.but_change_time = new System.Windows.Forms.Button();
            this.lbl_note1_caption = new System.Windows.Forms.Label();
            this.lbl_note1 = new System.Windows.Forms.Label();
            this.lbl_note2 = new System.Windows.Forms.Label();
            this.lbl_status = new System.Windows.Forms.Label();
            this.cmb_status = new System.Windows.Forms.ComboBox();
            this.lbl_disclaimer = new System.Windows.Forms.Label();
            this.but_cancel = new System.Windows.Forms.Button();
            this.but_save_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_type_caption
            // 
            this.lbl_type_caption.AutoSize = true;
            this.lbl_type_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_type_caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_type_caption.Location = new System.Drawing.Point(40, 160);
            this.lbl_type_caption.Name = "lbl_type_caption";
            this.lbl_type_caption.Text = "Type";
            // 
            // lbl_type
            // 
            this.lbl_type.AutoSize = true;
            this.lbl_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_type.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_type.Location = new System.Drawing.Point(250, 160);
            this.lbl_type.Name = "lbl_type";
            this.lbl_type.Text = "-";
            // 
            // lbl_title_caption
            // 
            this.lbl_title_caption.AutoSize = true;
            this.lbl_title_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_title_caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_title_caption.Location = new System.Drawing.Point(40, 210);
            this.lbl_title_caption.Name = "lbl_title_caption";
            this.lbl_title_caption.Text = "Activity";
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_title.Location = new System.Drawing.Point(250, 207);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Text = "-";
            // 
            // lbl_time_caption
            // 
            this.lbl_time_caption.AutoSize = true;
            this.lbl_time_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_time_caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_time_caption.Location = new System.Drawing.Point(40, 270);
            this.lbl_time_caption.Name = "lbl_time_caption";
            this.lbl_time_caption.Text = "Date and time";
            // 
            // lbl_time
            // 
            this.lbl_time.AutoSize = true;
            this.lbl_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_time.Location = new System.Drawing.Point(250, 270);
            this.lbl_time.Name = "lbl_time";
            this.lbl_time.Text = "-";
            // 
            // but_change_time
            // 
            this.but_change_time.BackColor = System.Drawing.Color.White;
            this.but_change_time.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_change_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_change_time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_change_time.Location = new System.Drawing.Point(640, 258);
            this.but_change_time.Name = "but_change_time";
            this.but_change_time.Size = new System.Drawing.Size(125, 50);
            this.but_change_time.TabIndex = 0;
            this.but_change_time.Text = "Change ...";
            this.but_change_time.UseVisualStyleBackColor = false;
            this.but_change_time.Click += new System.EventHandler(this.but_change_time_Click);
            // 
            // lbl_note1_caption
            // 
            this.lbl_note1_caption.AutoSize = true;
            this.lbl_note1_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_note1_caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_note1_caption.Location = new System.Drawing.Point(40, 330);
            this.lbl_note1_caption.Name = "lbl_note1_caption";
            this.lbl_note1_caption.Text = "Date from";
            // 
            // lbl_note1
            // 
            this.lbl_note1.AutoSize = true;
            this.lbl_note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_note1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_note1.Location = new System.Drawing.Point(250, 330);
            this.lbl_note1.Name = "lbl_note1";
            this.lbl_note1.Text = "";
            // 
            // lbl_note2
            // 
            this.lbl_note2.AutoSize = true;
            this.lbl_note2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_note2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_note2.Location = new System.Drawing.Point(250, 380);
            this.lbl_note2.Name = "lbl_note2";
            this.lbl_note2.Padding = new System.Windows.Forms.Padding(8);
            this.lbl_note2.Text = "";
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = true;
            this.lbl_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_status.Location = new System.Drawing.Point(40, 500);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Text = "Status";
            // 
            // cmb_status
            // 
            this.cmb_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_status.Location = new System.Drawing.Point(250, 497);
            this.cmb_status.Name = "cmb_status";
            this.cmb_status.Size = new System.Drawing.Size(200, 32);
            this.cmb_status.TabIndex = 1;
            // 
            // lbl_disclaimer
            // 
            this.lbl_disclaimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_disclaimer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_disclaimer.Location = new System.Drawing.Point(40, 640);
            this.lbl_disclaimer.Name = "lbl_disclaimer";
            this.lbl_disclaimer.Size = new System.Drawing.Size(1200, 50);
            this.lbl_disclaimer.Text = "";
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
            this.but_cancel.TabIndex = 2;
            this.but_cancel.Text = "Cancel";
            this.but_cancel.UseVisualStyleBackColor = false;
            this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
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
            this.but_save_exit.TabIndex = 3;
            this.but_save_exit.Text = "Save and exit";
            this.but_save_exit.UseVisualStyleBackColor = false;
            this.but_save_exit.Click += new System.EventHandler(this.but_save_exit_Click);
            // 
            // EditActivityDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.lbl_type_caption);
            this.Controls.Add(this.lbl_type);
            this.Controls.Add(this.lbl_title_caption);
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.lbl_time_caption);
            this.Controls.Add(this.lbl_time);
            this.Controls.Add(this.but_change_time);
            this.Controls.Add(this.lbl_note1_caption);
            this.Controls.Add(this.lbl_note1);
            this.Controls.Add(this.lbl_note2);
            this.Controls.Add(this.lbl_status);
            this.Controls.Add(this.cmb_status);
            this.Controls.Add(this.lbl_disclaimer);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.but_save_exit);
            this.Name = "EditActivityDlg";
            this.Text = "Activity";
            this.Controls.SetChildIndex(this.lbl_type_caption, 0);
            this.Controls.SetChildIndex(this.lbl_type, 0);
            this.Controls.SetChildIndex(this.lbl_title_caption, 0);
            this.Controls.SetChildIndex(this.lbl_title, 0);
            this.Controls.SetChildIndex(this.lbl_time_caption, 0);
            this.Controls.SetChildIndex(this.lbl_time, 0);
            this.Controls.SetChildIndex(this.but_change_time, 0);
            this.Controls.SetChildIndex(this.lbl_note1_caption, 0);
            this.Controls.SetChildIndex(this.lbl_note1, 0);
            this.Controls.SetChildIndex(this.lbl_note2, 0);
            this.Controls.SetChildIndex(this.lbl_status, 0);
            this.Controls.SetChildIndex(this.cmb_status, 0);
            this.Controls.SetChildIndex(this.lbl_disclaimer, 0);
            this.Controls.SetChildIndex(this.but_cancel, 0);
            this.Controls.SetChildIndex(this.but_save_exit, 0);
            this.Controls.SetChildIndex(this.patientBannerCtrl1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_type_caption;
        private System.Windows.Forms.Label lbl_type;
        private System.Windows.Forms.Label lbl_title_caption;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_time_caption;
        private System.Windows.Forms.Label lbl_time;
        private System.Windows.Forms.Button but_change_time;
        private System.Windows.Forms.Label lbl_note1_caption;
        private System.Windows.Forms.Label lbl_note1;
        private System.Windows.Forms.Label lbl_note2;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.ComboBox cmb_status;
        private System.Windows.Forms.Label lbl_disclaimer;
        private System.Windows.Forms.Button but_cancel;
        private System.Windows.Forms.Button but_save_exit;
    }
}
