namespace DigiROP_win
{
  partial class PatientSelectionDlg
  {
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientSelectionDlg));
      this.lbl_search_hint = new System.Windows.Forms.Label();
      this.but_search_active = new System.Windows.Forms.Button();
      this.txt_search = new System.Windows.Forms.TextBox();
      this.list_patient = new System.Windows.Forms.ListView();
      this.but_new_patient = new System.Windows.Forms.Button();
      this.but_edit_patient = new System.Windows.Forms.Button();
      this.but_overview = new System.Windows.Forms.Button();
      this.cb_all = new System.Windows.Forms.CheckBox();
      this.but_exam_today = new System.Windows.Forms.Button();
      this.but_serch_all = new System.Windows.Forms.Button();
      this.but_new_activity = new System.Windows.Forms.Button();
      this.but_clear = new System.Windows.Forms.Button();
      this.cmb_location = new System.Windows.Forms.ComboBox();
      this.cb_active_only = new System.Windows.Forms.CheckBox();
      this.cb_today_only = new System.Windows.Forms.CheckBox();
      this.cb_location = new System.Windows.Forms.CheckBox();
      this.but_search = new System.Windows.Forms.Button();
      this.grp_search_filter = new System.Windows.Forms.GroupBox();
      this.lbl_id_format = new System.Windows.Forms.Label();
      this.but_edit_activity = new System.Windows.Forms.Button();
      this.but_add_activities = new System.Windows.Forms.Button();
      this.but_adjust_activities = new System.Windows.Forms.Button();
      this.but_patient_list = new System.Windows.Forms.Button();
      this.grp_search_filter.SuspendLayout();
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
      // lbl_search_hint
      // 
      this.lbl_search_hint.AutoSize = true;
      this.lbl_search_hint.Location =  new System.Drawing.Point(4, 53);
      this.lbl_search_hint.Margin =  new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lbl_search_hint.Name = "lbl_search_hint";
      this.lbl_search_hint.Size =  new System.Drawing.Size(170, 13);
      this.lbl_search_hint.TabIndex = 2;
      this.lbl_search_hint.Text = "Specifiy part of name or ID number";
      // 
      // but_search_active
      // 
      this.but_search_active.BackColor =  System.Drawing.Color.Silver;
      this.but_search_active.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_search_active.Font =  new System.Drawing.Font("Microsoft Sans Serif", 9.75F,  System.Drawing.FontStyle.Bold);
      this.but_search_active.ForeColor =  System.Drawing.SystemColors.Window;
      this.but_search_active.Location =  new System.Drawing.Point(727, 733);
      this.but_search_active.Margin =  new System.Windows.Forms.Padding(4);
      this.but_search_active.Name = "but_search_active";
      this.but_search_active.Size =  new System.Drawing.Size(85, 50);
      this.but_search_active.TabIndex = 3;
      this.but_search_active.Text = "Search active";
      this.but_search_active.UseVisualStyleBackColor = false;
      this.but_search_active.Visible = false;
      this.but_search_active.Click += new System.EventHandler(this.but_search_Click);
      // 
      // txt_search
      // 
      this.txt_search.BackColor =  System.Drawing.SystemColors.Window;
      this.txt_search.Font =  new System.Drawing.Font("Microsoft Sans Serif", 15.75F,  System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, 0);
      this.txt_search.Location =  new System.Drawing.Point(7, 18);
      this.txt_search.Margin =  new System.Windows.Forms.Padding(4);
      this.txt_search.Name = "txt_search";
      this.txt_search.Size =  new System.Drawing.Size(373, 31);
      this.txt_search.TabIndex = 0;
      // 
      // list_patient
      // 
      this.list_patient.CheckBoxes = true;
      this.list_patient.Font =  new System.Drawing.Font("Microsoft Sans Serif", 14.25F,  System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, 0);
      this.list_patient.FullRowSelect = true;
      this.list_patient.GridLines = true;
      this.list_patient.HideSelection = false;
      this.list_patient.Location =  new System.Drawing.Point(14, 155);
      this.list_patient.Margin =  new System.Windows.Forms.Padding(4);
      this.list_patient.Name = "list_patient";
      this.list_patient.Size =  new System.Drawing.Size(1259, 535);
      this.list_patient.TabIndex = 3;
      this.list_patient.UseCompatibleStateImageBehavior = false;
      this.list_patient.View = System.Windows.Forms.View.Details;
      // 
      // but_new_patient
      // 
      this.but_new_patient.BackColor =  System.Drawing.Color.FromArgb(0, 120, 148);
      this.but_new_patient.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_new_patient.Font =  new System.Drawing.Font("Microsoft Sans Serif", 9.75F,  System.Drawing.FontStyle.Bold);
      this.but_new_patient.ForeColor =  System.Drawing.SystemColors.Window;
      this.but_new_patient.Location =  new System.Drawing.Point(14, 733);
      this.but_new_patient.Margin =  new System.Windows.Forms.Padding(4);
      this.but_new_patient.Name = "but_new_patient";
      this.but_new_patient.Size =  new System.Drawing.Size(85, 50);
      this.but_new_patient.TabIndex = 3;
      this.but_new_patient.Text = "New patient";
      this.but_new_patient.UseVisualStyleBackColor = false;
      this.but_new_patient.Click += new System.EventHandler(this.but_new_patient_Click);
      // 
      // but_edit_patient
      // 
      this.but_edit_patient.BackColor =  System.Drawing.Color.FromArgb(0, 120, 148);
      this.but_edit_patient.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_edit_patient.Font =  new System.Drawing.Font("Microsoft Sans Serif", 9.75F,  System.Drawing.FontStyle.Bold);
      this.but_edit_patient.ForeColor =  System.Drawing.SystemColors.Window;
      this.but_edit_patient.Location =  new System.Drawing.Point(107, 733);
      this.but_edit_patient.Margin =  new System.Windows.Forms.Padding(4);
      this.but_edit_patient.Name = "but_edit_patient";
      this.but_edit_patient.Size =  new System.Drawing.Size(85, 50);
      this.but_edit_patient.TabIndex = 3;
      this.but_edit_patient.Text = "Edit patient";
      this.but_edit_patient.UseVisualStyleBackColor = false;
      this.but_edit_patient.Click += new System.EventHandler(this.but_edit_Click);
      // 
      // but_overview
      // 
      this.but_overview.BackColor =  System.Drawing.Color.FromArgb(0, 120, 148);
      this.but_overview.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_overview.Font =  new System.Drawing.Font("Microsoft Sans Serif", 9.75F,  System.Drawing.FontStyle.Bold);
      this.but_overview.ForeColor =  System.Drawing.SystemColors.Window;
      this.but_overview.Location =  new System.Drawing.Point(1188, 733);
      this.but_overview.Margin =  new System.Windows.Forms.Padding(4);
      this.but_overview.Name = "but_overview";
      this.but_overview.Size =  new System.Drawing.Size(85, 50);
      this.but_overview.TabIndex = 3;
      this.but_overview.Text = "Show >";
      this.but_overview.UseVisualStyleBackColor = false;
      this.but_overview.Click += new System.EventHandler(this.but_show_Click);
      // 
      // cb_all
      // 
      this.cb_all.AutoSize = true;
      this.cb_all.Font =  new System.Drawing.Font("Microsoft Sans Serif", 12F,  System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, 0);
      this.cb_all.Location =  new System.Drawing.Point(14, 129);
      this.cb_all.Name = "cb_all";
      this.cb_all.Size =  new System.Drawing.Size(89, 24);
      this.cb_all.TabIndex = 6;
      this.cb_all.Text = "check all";
      this.cb_all.UseVisualStyleBackColor = true;
      this.cb_all.CheckedChanged += new System.EventHandler(this.cb_all_CheckedChanged);
      // 
      // but_exam_today
      // 
      this.but_exam_today.BackColor =  System.Drawing.Color.Silver;
      this.but_exam_today.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_exam_today.Font =  new System.Drawing.Font("Microsoft Sans Serif", 9.75F,  System.Drawing.FontStyle.Bold);
      this.but_exam_today.ForeColor =  System.Drawing.SystemColors.Window;
      this.but_exam_today.Location =  new System.Drawing.Point(913, 733);
      this.but_exam_today.Margin =  new System.Windows.Forms.Padding(4);
      this.but_exam_today.Name = "but_exam_today";
      this.but_exam_today.Size =  new System.Drawing.Size(85, 50);
      this.but_exam_today.TabIndex = 3;
      this.but_exam_today.Text = "Activitity today";
      this.but_exam_today.UseVisualStyleBackColor = false;
      this.but_exam_today.Visible = false;
      this.but_exam_today.Click += new System.EventHandler(this.but_search_Click);
      // 
      // but_serch_all
      // 
      this.but_serch_all.BackColor =  System.Drawing.Color.Silver;
      this.but_serch_all.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_serch_all.Font =  new System.Drawing.Font("Microsoft Sans Serif", 9.75F,  System.Drawing.FontStyle.Bold);
      this.but_serch_all.ForeColor =  System.Drawing.SystemColors.Window;
      this.but_serch_all.Location =  new System.Drawing.Point(820, 733);
      this.but_serch_all.Margin =  new System.Windows.Forms.Padding(4);
      this.but_serch_all.Name = "but_serch_all";
      this.but_serch_all.Size =  new System.Drawing.Size(85, 50);
      this.but_serch_all.TabIndex = 3;
      this.but_serch_all.Text = "Search all";
      this.but_serch_all.UseVisualStyleBackColor = false;
      this.but_serch_all.Visible = false;
      this.but_serch_all.Click += new System.EventHandler(this.but_search_Click);
      // 
      // but_new_activity
      // 
      this.but_new_activity.BackColor =  System.Drawing.Color.FromArgb(0, 120, 148);
      this.but_new_activity.FlatAppearance.BorderColor =  System.Drawing.Color.Black;
      this.but_new_activity.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_new_activity.Font =  new System.Drawing.Font("Microsoft Sans Serif", 9.75F,  System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, 0);
      this.but_new_activity.ForeColor =  System.Drawing.SystemColors.Window;
      this.but_new_activity.Location =  new System.Drawing.Point(244, 733);
      this.but_new_activity.Name = "but_new_activity";
      this.but_new_activity.Size =  new System.Drawing.Size(85, 50);
      this.but_new_activity.TabIndex = 3;
      this.but_new_activity.Text = "New activity";
      this.but_new_activity.UseVisualStyleBackColor = false;
      this.but_new_activity.Click += new System.EventHandler(this.but_new_activity_Click);
      // 
      // but_clear
      // 
      this.but_clear.BackColor =  System.Drawing.SystemColors.Window;
      this.but_clear.FlatAppearance.BorderSize = 0;
      this.but_clear.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_clear.Font =  new System.Drawing.Font("Microsoft Sans Serif", 14F,  System.Drawing.FontStyle.Bold);
      this.but_clear.ForeColor =  System.Drawing.Color.FromArgb(0, 120, 148);
      this.but_clear.Location =  new System.Drawing.Point(340, 19);
      this.but_clear.Margin =  new System.Windows.Forms.Padding(4);
      this.but_clear.Name = "but_clear";
      this.but_clear.Size =  new System.Drawing.Size(41, 29);
      this.but_clear.TabIndex = 3;
      this.but_clear.Text = "X";
      this.but_clear.UseVisualStyleBackColor = false;
      this.but_clear.Click += new System.EventHandler(this.but_clear_Click);
      // 
      // cmb_location
      // 
      this.cmb_location.BackColor =  System.Drawing.SystemColors.Window;
      this.cmb_location.Font =  new System.Drawing.Font("Microsoft Sans Serif", 14F,  System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, 0);
      this.cmb_location.ForeColor =  System.Drawing.SystemColors.WindowText;
      this.cmb_location.FormattingEnabled = true;
      this.cmb_location.Location =  new System.Drawing.Point(692, 14);
      this.cmb_location.Name = "cmb_location";
      this.cmb_location.Size =  new System.Drawing.Size(238, 32);
      this.cmb_location.TabIndex = 1;
      this.cmb_location.Text = "(location)";
      // 
      // cb_active_only
      // 
      this.cb_active_only.AutoSize = true;
      this.cb_active_only.BackColor =  System.Drawing.Color.Transparent;
      this.cb_active_only.Checked = true;
      this.cb_active_only.CheckState =  System.Windows.Forms.CheckState.Checked;
      this.cb_active_only.Font =  new System.Drawing.Font("Microsoft Sans Serif", 14.25F,  System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, 0);
      this.cb_active_only.Location =  new System.Drawing.Point(407, 16);
      this.cb_active_only.Name = "cb_active_only";
      this.cb_active_only.Size =  new System.Drawing.Size(120, 28);
      this.cb_active_only.TabIndex = 8;
      this.cb_active_only.Text = "Active only";
      this.cb_active_only.UseVisualStyleBackColor = false;
      // 
      // cb_today_only
      // 
      this.cb_today_only.AutoSize = true;
      this.cb_today_only.BackColor =  System.Drawing.Color.Transparent;
      this.cb_today_only.Font =  new System.Drawing.Font("Microsoft Sans Serif", 14.25F,  System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, 0);
      this.cb_today_only.Location =  new System.Drawing.Point(407, 48);
      this.cb_today_only.Name = "cb_today_only";
      this.cb_today_only.Size =  new System.Drawing.Size(122, 28);
      this.cb_today_only.TabIndex = 9;
      this.cb_today_only.Text = "Today only";
      this.cb_today_only.UseVisualStyleBackColor = false;
      // 
      // cb_location
      // 
      this.cb_location.AutoSize = true;
      this.cb_location.BackColor =  System.Drawing.Color.Transparent;
      this.cb_location.Checked = true;
      this.cb_location.CheckState =  System.Windows.Forms.CheckState.Checked;
      this.cb_location.Font =  new System.Drawing.Font("Microsoft Sans Serif", 14.25F,  System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, 0);
      this.cb_location.Location =  new System.Drawing.Point(561, 16);
      this.cb_location.Name = "cb_location";
      this.cb_location.Size =  new System.Drawing.Size(125, 28);
      this.cb_location.TabIndex = 9;
      this.cb_location.Text = "On location";
      this.cb_location.UseVisualStyleBackColor = false;
      this.cb_location.CheckedChanged += new System.EventHandler(this.cb_location_CheckedChanged);
      // 
      // but_search
      // 
      this.but_search.BackColor =  System.Drawing.Color.FromArgb(0, 120, 148);
      this.but_search.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_search.Font =  new System.Drawing.Font("Microsoft Sans Serif", 9.75F,  System.Drawing.FontStyle.Bold);
      this.but_search.ForeColor =  System.Drawing.SystemColors.Window;
      this.but_search.Location =  new System.Drawing.Point(991, 58);
      this.but_search.Margin =  new System.Windows.Forms.Padding(4);
      this.but_search.Name = "but_search";
      this.but_search.Size =  new System.Drawing.Size(85, 50);
      this.but_search.TabIndex = 3;
      this.but_search.Text = "Search";
      this.but_search.UseVisualStyleBackColor = false;
      this.but_search.Click += new System.EventHandler(this.but_search_Click);
      // 
      // grp_search_filter
      // 
      this.grp_search_filter.BackColor =  System.Drawing.Color.FromArgb(224, 224, 224);
      this.grp_search_filter.Controls.Add(this.but_clear);
      this.grp_search_filter.Controls.Add(this.txt_search);
      this.grp_search_filter.Controls.Add(this.cb_location);
      this.grp_search_filter.Controls.Add(this.lbl_id_format);
      this.grp_search_filter.Controls.Add(this.lbl_search_hint);
      this.grp_search_filter.Controls.Add(this.cb_today_only);
      this.grp_search_filter.Controls.Add(this.cb_active_only);
      this.grp_search_filter.Controls.Add(this.cmb_location);
      this.grp_search_filter.Location =  new System.Drawing.Point(14, 39);
      this.grp_search_filter.Name = "grp_search_filter";
      this.grp_search_filter.RightToLeft =  System.Windows.Forms.RightToLeft.No;
      this.grp_search_filter.Size =  new System.Drawing.Size(950, 84);
      this.grp_search_filter.TabIndex = 0;
      this.grp_search_filter.TabStop = false;
      this.grp_search_filter.Text = "Search filter";
      // 
      // lbl_id_format
      // 
      this.lbl_id_format.AutoSize = true;
      this.lbl_id_format.Location =  new System.Drawing.Point(4, 68);
      this.lbl_id_format.Margin =  new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lbl_id_format.Name = "lbl_id_format";
      this.lbl_id_format.Size =  new System.Drawing.Size(299, 13);
      this.lbl_id_format.TabIndex = 2;
      this.lbl_id_format.Text = "or full ID number on format yyyymmddnnnn or yyyymmdd-nnnn.";
      // 
      // but_edit_activity
      // 
      this.but_edit_activity.BackColor =  System.Drawing.Color.FromArgb(0, 120, 148);
      this.but_edit_activity.FlatAppearance.BorderColor =  System.Drawing.Color.Black;
      this.but_edit_activity.FlatStyle =  System.Windows.Forms.FlatStyle.Flat;
      this.but_edit_activity.Font =  new System.Drawing.Font("Microsoft Sans Serif", 9.75F,  System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, 0);
      this.but_edit_activity.ForeColor =  System.Drawing.SystemColors.Window;
      this.but_edit_activity.Location =  new System.Drawing.Point(338, 733);
      this.but_edit_activity.Name = "but_edit_activity";
      this.but_edit_activity.Size =  new System.Drawing.Size(85, 50);
      this.but_edit_activity.TabIndex = 3;
      this.but_edit_activity.Text = "Edit activity";
      this.but_edit_activity.UseVisualStyleBackColor = false;
      this.but_edit_activity.Click += new System.EventHandler(this.but_edit_activity_Click);
      // 
      // but_add_activities
      // 
      this.but_add_activities.Location =  new System.Drawing.Point(712, 697);
      this.but_add_activities.Name = "but_add_activities";
      this.but_add_activities.Size =  new System.Drawing.Size(121, 23);
      this.but_add_activities.TabIndex = 11;
      this.but_add_activities.Text = "Add Activities to obs";
      this.but_add_activities.UseVisualStyleBackColor = true;
      this.but_add_activities.Click += new System.EventHandler(this.but_add_activities_Click);
      // 
      // but_adjust_activities
      // 
      this.but_adjust_activities.Location =  new System.Drawing.Point(959, 697);
      this.but_adjust_activities.Name = "but_adjust_activities";
      this.but_adjust_activities.Size =  new System.Drawing.Size(95, 23);
      this.but_adjust_activities.TabIndex = 13;
      this.but_adjust_activities.Text = "Adjust Activities";
      this.but_adjust_activities.UseVisualStyleBackColor = true;
      this.but_adjust_activities.Click += new System.EventHandler(this.but_adjust_activities_Click);
      // 
      // but_patient_list
      // 
      this.but_patient_list.Location =  new System.Drawing.Point(849, 697);
      this.but_patient_list.Name = "but_patient_list";
      this.but_patient_list.Size =  new System.Drawing.Size(95, 23);
      this.but_patient_list.TabIndex = 14;
      this.but_patient_list.Text = "Get Patient list";
      this.but_patient_list.UseVisualStyleBackColor = true;
      this.but_patient_list.Click += new System.EventHandler(this.but_patient_list_Click);
      // 
      // PatientSelectionDlg
      // 
      this.AcceptButton = this.but_overview;
      this.AutoScaleMode =  System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize =  new System.Drawing.Size(1280, 800);
      this.Controls.Add(this.but_patient_list);
      this.Controls.Add(this.but_adjust_activities);
      this.Controls.Add(this.but_add_activities);
      this.Controls.Add(this.grp_search_filter);
      this.Controls.Add(this.cb_all);
      this.Controls.Add(this.list_patient);
      this.Controls.Add(this.but_edit_activity);
      this.Controls.Add(this.but_new_activity);
      this.Controls.Add(this.but_overview);
      this.Controls.Add(this.but_edit_patient);
      this.Controls.Add(this.but_new_patient);
      this.Controls.Add(this.but_search);
      this.Controls.Add(this.but_exam_today);
      this.Controls.Add(this.but_serch_all);
      this.Controls.Add(this.but_search_active);
      this.Name = "PatientSelectionDlg";
      this.Text = "PatientSelectionDlg";
      this.Load += new System.EventHandler(this.PatientSelectionDlg_Load);
      this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.list_patient_MouseDoubleClick);
      this.Controls.SetChildIndex(this.but_search_active, 0);
      this.Controls.SetChildIndex(this.but_serch_all, 0);
      this.Controls.SetChildIndex(this.but_exam_today, 0);
      this.Controls.SetChildIndex(this.but_search, 0);
      this.Controls.SetChildIndex(this.but_new_patient, 0);
      this.Controls.SetChildIndex(this.but_edit_patient, 0);
      this.Controls.SetChildIndex(this.but_overview, 0);
      this.Controls.SetChildIndex(this.but_new_activity, 0);
      this.Controls.SetChildIndex(this.but_edit_activity, 0);
      this.Controls.SetChildIndex(this.list_patient, 0);
      this.Controls.SetChildIndex(this.cb_all, 0);
      this.Controls.SetChildIndex(this.grp_search_filter, 0);
      this.Controls.SetChildIndex(this.but_add_activities, 0);
      this.Controls.SetChildIndex(this.but_adjust_activities, 0);
      this.Controls.SetChildIndex(this.but_patient_list, 0);
      this.grp_search_filter.ResumeLayout(false);
      this.grp_search_filter.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lbl_search_hint;
    private System.Windows.Forms.Button but_search_active;
    private System.Windows.Forms.TextBox txt_search;
    private System.Windows.Forms.ListView list_patient;
    private System.Windows.Forms.Button but_new_patient;
    private System.Windows.Forms.Button but_edit_patient;
    private System.Windows.Forms.Button but_overview;
    private System.Windows.Forms.CheckBox cb_all;
    private System.Windows.Forms.Button but_exam_today;
    private System.Windows.Forms.Button but_serch_all;
    private System.Windows.Forms.Button but_new_activity;
    private System.Windows.Forms.Button but_clear;
    private System.Windows.Forms.ComboBox cmb_location;
    private System.Windows.Forms.CheckBox cb_active_only;
    private System.Windows.Forms.CheckBox cb_today_only;
    private System.Windows.Forms.CheckBox cb_location;
    private System.Windows.Forms.Button but_search;
    private System.Windows.Forms.GroupBox grp_search_filter;
    private System.Windows.Forms.Button but_edit_activity;
    private System.Windows.Forms.Button but_add_activities;
    private System.Windows.Forms.Button but_adjust_activities;
    private System.Windows.Forms.Label lbl_id_format;
    private System.Windows.Forms.Button but_patient_list;
  }
}
