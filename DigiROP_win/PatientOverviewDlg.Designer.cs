using System;

namespace DigiROP_win
{
    partial class PatientOverviewDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ListView lst_exam;
		private System.Windows.Forms.Panel pnl_buttons;
		private System.Windows.Forms.Button but_terminate_episode;
		private System.Windows.Forms.Button but_swedrop;
		private System.Windows.Forms.Button but_print;
        private System.Windows.Forms.Button but_treatment;
		private System.Windows.Forms.Button but_start_exam;
        private System.Windows.Forms.Button but_back2;
        private System.Windows.Forms.Label lbl_right_eye;
        private System.Windows.Forms.Label lbl_left_eye;
        private System.Windows.Forms.RichTextBox txt_notes;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private PatientBannerCtrl patientBannerCtrl1;
        private System.Windows.Forms.Button but_new_activity;
        private System.Windows.Forms.Button but_reload;
        private System.Windows.Forms.Button but_edit_patient;
        private System.Windows.Forms.Button but_mark_as_swedroped;
        private ScottPlot.FormsPlot formsPlot1;
        private System.Windows.Forms.Button but_retcam;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lst_exam = new System.Windows.Forms.ListView();
            this.pnl_buttons = new System.Windows.Forms.Panel();
            this.but_mark_as_swedroped = new System.Windows.Forms.Button();
            this.but_retcam = new System.Windows.Forms.Button();
            this.but_edit_patient = new System.Windows.Forms.Button();
            this.but_terminate_episode = new System.Windows.Forms.Button();
            this.but_swedrop = new System.Windows.Forms.Button();
            this.but_new_activity = new System.Windows.Forms.Button();
            this.but_reload = new System.Windows.Forms.Button();
            this.but_print = new System.Windows.Forms.Button();
            this.but_treatment = new System.Windows.Forms.Button();
            this.but_start_exam = new System.Windows.Forms.Button();
            this.but_back2 = new System.Windows.Forms.Button();
            this.lbl_right_eye = new System.Windows.Forms.Label();
            this.lbl_left_eye = new System.Windows.Forms.Label();
            this.txt_notes = new System.Windows.Forms.RichTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.patientBannerCtrl1 = new DigiROP_win.PatientBannerCtrl();
            this.formsPlot1 = new ScottPlot.FormsPlot();
            this.pnl_buttons.SuspendLayout();
            this.tabControl1.SuspendLayout();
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
            // but_about
            // 
            this.but_about.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // lst_exam
            // 
            this.lst_exam.CausesValidation = false;
            this.lst_exam.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lst_exam.FullRowSelect = true;
            this.lst_exam.GridLines = true;
            this.lst_exam.HideSelection = false;
            this.lst_exam.Location = new System.Drawing.Point(3, 200);
            this.lst_exam.MultiSelect = false;
            this.lst_exam.Name = "lst_exam";
            this.lst_exam.ShowGroups = false;
            this.lst_exam.Size = new System.Drawing.Size(1270, 271);
            this.lst_exam.TabIndex = 0;
            this.lst_exam.UseCompatibleStateImageBehavior = false;
            this.lst_exam.View = System.Windows.Forms.View.Details;
            this.lst_exam.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lst_exam_ColumnWidthChanged);
            // 
            // pnl_buttons
            // 
            this.pnl_buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnl_buttons.BackColor = System.Drawing.Color.Transparent;
            this.pnl_buttons.Controls.Add(this.but_mark_as_swedroped);
            this.pnl_buttons.Controls.Add(this.but_retcam);
            this.pnl_buttons.Controls.Add(this.but_edit_patient);
            this.pnl_buttons.Controls.Add(this.but_terminate_episode);
            this.pnl_buttons.Controls.Add(this.but_swedrop);
            this.pnl_buttons.Controls.Add(this.but_new_activity);
            this.pnl_buttons.Controls.Add(this.but_reload);
            this.pnl_buttons.Controls.Add(this.but_print);
            this.pnl_buttons.Controls.Add(this.but_treatment);
            this.pnl_buttons.Controls.Add(this.but_start_exam);
            this.pnl_buttons.Controls.Add(this.but_back2);
            this.pnl_buttons.Location = new System.Drawing.Point(0, 716);
            this.pnl_buttons.Name = "pnl_buttons";
            this.pnl_buttons.Size = new System.Drawing.Size(1273, 72);
            this.pnl_buttons.TabIndex = 2;
            // 
            // but_mark_as_swedroped
            // 
            this.but_mark_as_swedroped.Location = new System.Drawing.Point(1104, 0);
            this.but_mark_as_swedroped.Name = "but_mark_as_swedroped";
            this.but_mark_as_swedroped.Size = new System.Drawing.Size(42, 23);
            this.but_mark_as_swedroped.TabIndex = 8;
            this.but_mark_as_swedroped.Text = "SW+";
            this.but_mark_as_swedroped.UseVisualStyleBackColor = true;
            this.but_mark_as_swedroped.Click += new System.EventHandler(this.but_mark_as_swedroped_Click);
            // 
            // but_retcam
            // 
            this.but_retcam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_retcam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_retcam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.but_retcam.ForeColor = System.Drawing.SystemColors.Window;
            this.but_retcam.Location = new System.Drawing.Point(608, 12);
            this.but_retcam.Margin = new System.Windows.Forms.Padding(4);
            this.but_retcam.Name = "but_retcam";
            this.but_retcam.Size = new System.Drawing.Size(85, 50);
            this.but_retcam.TabIndex = 7;
            this.but_retcam.Text = "Retcam";
            this.but_retcam.UseVisualStyleBackColor = false;
            this.but_retcam.Click += new System.EventHandler(this.but_retcam_Click);
            // 
            // but_edit_patient
            // 
            this.but_edit_patient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_edit_patient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_edit_patient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.but_edit_patient.ForeColor = System.Drawing.SystemColors.Window;
            this.but_edit_patient.Location = new System.Drawing.Point(504, 12);
            this.but_edit_patient.Margin = new System.Windows.Forms.Padding(4);
            this.but_edit_patient.Name = "but_edit_patient";
            this.but_edit_patient.Size = new System.Drawing.Size(85, 50);
            this.but_edit_patient.TabIndex = 7;
            this.but_edit_patient.Text = "Edit patient";
            this.but_edit_patient.UseVisualStyleBackColor = false;
            this.but_edit_patient.Click += new System.EventHandler(this.but_edit_patient_Click);
            // 
            // but_terminate_episode
            // 
            this.but_terminate_episode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_terminate_episode.Enabled = false;
            this.but_terminate_episode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_terminate_episode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_terminate_episode.ForeColor = System.Drawing.SystemColors.Window;
            this.but_terminate_episode.Location = new System.Drawing.Point(1162, 12);
            this.but_terminate_episode.Name = "but_terminate_episode";
            this.but_terminate_episode.Size = new System.Drawing.Size(94, 50);
            this.but_terminate_episode.TabIndex = 3;
            this.but_terminate_episode.Text = "Terminate episode";
            this.but_terminate_episode.UseVisualStyleBackColor = false;
            this.but_terminate_episode.Visible = false;
            this.but_terminate_episode.Click += new System.EventHandler(this.but_terminate_episode_Click);
            // 
            // but_swedrop
            // 
            this.but_swedrop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_swedrop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_swedrop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_swedrop.ForeColor = System.Drawing.SystemColors.Window;
            this.but_swedrop.Location = new System.Drawing.Point(1046, 12);
            this.but_swedrop.Name = "but_swedrop";
            this.but_swedrop.Size = new System.Drawing.Size(100, 50);
            this.but_swedrop.TabIndex = 3;
            this.but_swedrop.Text = "SwedROP...";
            this.but_swedrop.UseVisualStyleBackColor = false;
            this.but_swedrop.Click += new System.EventHandler(this.but_swedrop_Click);
            // 
            // but_new_activity
            // 
            this.but_new_activity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_new_activity.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_new_activity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_new_activity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_new_activity.ForeColor = System.Drawing.SystemColors.Window;
            this.but_new_activity.Location = new System.Drawing.Point(392, 12);
            this.but_new_activity.Name = "but_new_activity";
            this.but_new_activity.Size = new System.Drawing.Size(84, 50);
            this.but_new_activity.TabIndex = 3;
            this.but_new_activity.Text = "Time booking";
            this.but_new_activity.UseVisualStyleBackColor = false;
            this.but_new_activity.Click += new System.EventHandler(this.but_new_activity_Click);
            // 
            // but_reload
            // 
            this.but_reload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_reload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_reload.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_reload.ForeColor = System.Drawing.SystemColors.Window;
            this.but_reload.Location = new System.Drawing.Point(845, 12);
            this.but_reload.Name = "but_reload";
            this.but_reload.Size = new System.Drawing.Size(96, 50);
            this.but_reload.TabIndex = 3;
            this.but_reload.Text = "Reload page";
            this.but_reload.UseVisualStyleBackColor = false;
            this.but_reload.Click += new System.EventHandler(this.but_reload_Click);
            // 
            // but_print
            // 
            this.but_print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_print.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_print.ForeColor = System.Drawing.SystemColors.Window;
            this.but_print.Location = new System.Drawing.Point(947, 12);
            this.but_print.Name = "but_print";
            this.but_print.Size = new System.Drawing.Size(93, 50);
            this.but_print.TabIndex = 3;
            this.but_print.Text = "Print ...";
            this.but_print.UseVisualStyleBackColor = false;
            this.but_print.Click += new System.EventHandler(this.but_print_Click);
            // 
            // but_treatment
            // 
            this.but_treatment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_treatment.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_treatment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_treatment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_treatment.ForeColor = System.Drawing.SystemColors.Window;
            this.but_treatment.Location = new System.Drawing.Point(250, 12);
            this.but_treatment.Name = "but_treatment";
            this.but_treatment.Size = new System.Drawing.Size(107, 50);
            this.but_treatment.TabIndex = 3;
            this.but_treatment.Text = "New treatm. prot";
            this.but_treatment.UseVisualStyleBackColor = false;
            this.but_treatment.Click += new System.EventHandler(this.but_new_treatment_Click);
            // 
            // but_start_exam
            // 
            this.but_start_exam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_start_exam.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_start_exam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_start_exam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_start_exam.ForeColor = System.Drawing.SystemColors.Window;
            this.but_start_exam.Location = new System.Drawing.Point(140, 12);
            this.but_start_exam.Name = "but_start_exam";
            this.but_start_exam.Size = new System.Drawing.Size(104, 50);
            this.but_start_exam.TabIndex = 3;
            this.but_start_exam.Text = "New screen. prot";
            this.but_start_exam.UseVisualStyleBackColor = false;
            this.but_start_exam.Click += new System.EventHandler(this.but_new_exam_Click);
            // 
            // but_back2
            // 
            this.but_back2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_back2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_back2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_back2.ForeColor = System.Drawing.SystemColors.Window;
            this.but_back2.Location = new System.Drawing.Point(12, 12);
            this.but_back2.Name = "but_back2";
            this.but_back2.Size = new System.Drawing.Size(93, 50);
            this.but_back2.TabIndex = 3;
            this.but_back2.Text = "< Back";
            this.but_back2.UseVisualStyleBackColor = false;
            this.but_back2.Click += new System.EventHandler(this.but_back_Click);
            // 
            // lbl_right_eye
            // 
            this.lbl_right_eye.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_right_eye.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_right_eye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_right_eye.Location = new System.Drawing.Point(247, 173);
            this.lbl_right_eye.Name = "lbl_right_eye";
            this.lbl_right_eye.Size = new System.Drawing.Size(277, 24);
            this.lbl_right_eye.TabIndex = 1;
            this.lbl_right_eye.Text = "Right eye";
            // 
            // lbl_left_eye
            // 
            this.lbl_left_eye.BackColor = System.Drawing.SystemColors.Window;
            this.lbl_left_eye.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_left_eye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_left_eye.Location = new System.Drawing.Point(728, 171);
            this.lbl_left_eye.Name = "lbl_left_eye";
            this.lbl_left_eye.Size = new System.Drawing.Size(312, 24);
            this.lbl_left_eye.TabIndex = 1;
            this.lbl_left_eye.Text = "Left eye";
            // 
            // txt_notes
            // 
            this.txt_notes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_notes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_notes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_notes.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_notes.Location = new System.Drawing.Point(3, 477);
            this.txt_notes.Name = "txt_notes";
            this.txt_notes.ReadOnly = true;
            this.txt_notes.Size = new System.Drawing.Size(647, 233);
            this.txt_notes.TabIndex = 6;
            this.txt_notes.Text = "Comments";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 39);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1268, 34);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 42);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1260, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Patient A";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 42);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1260, 0);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Patient B";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // patientBannerCtrl1
            // 
            this.patientBannerCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.patientBannerCtrl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.patientBannerCtrl1.ForeColor = System.Drawing.SystemColors.Window;
            this.patientBannerCtrl1.Location = new System.Drawing.Point(0, 75);
            this.patientBannerCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.patientBannerCtrl1.Name = "patientBannerCtrl1";
            this.patientBannerCtrl1.Size = new System.Drawing.Size(1280, 92);
            this.patientBannerCtrl1.TabIndex = 0;
            // 
            // formsPlot1
            // 
            this.formsPlot1.Location = new System.Drawing.Point(656, 477);
            this.formsPlot1.Margin = new System.Windows.Forms.Padding(4);
            this.formsPlot1.Name = "formsPlot1";
            this.formsPlot1.Size = new System.Drawing.Size(608, 233);
            this.formsPlot1.TabIndex = 7;
            // 
            // PatientOverviewDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.formsPlot1);
            this.Controls.Add(this.patientBannerCtrl1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txt_notes);
            this.Controls.Add(this.lbl_left_eye);
            this.Controls.Add(this.lbl_right_eye);
            this.Controls.Add(this.lst_exam);
            this.Controls.Add(this.pnl_buttons);
            this.Name = "PatientOverviewDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Patient overview dlg";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PatientOverviewDlg_FormClosed);
            this.Controls.SetChildIndex(this.pnl_buttons, 0);
            this.Controls.SetChildIndex(this.lst_exam, 0);
            this.Controls.SetChildIndex(this.lbl_right_eye, 0);
            this.Controls.SetChildIndex(this.lbl_left_eye, 0);
            this.Controls.SetChildIndex(this.txt_notes, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.patientBannerCtrl1, 0);
            this.Controls.SetChildIndex(this.formsPlot1, 0);
            this.pnl_buttons.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
