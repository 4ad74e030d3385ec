namespace DigiROP_win
{
    partial class EditPatientDlg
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
            this.lbl_given = new System.Windows.Forms.Label();
            this.txt_given = new System.Windows.Forms.TextBox();
            this.lbl_family = new System.Windows.Forms.Label();
            this.txt_family = new System.Windows.Forms.TextBox();
            this.lbl_identifier = new System.Windows.Forms.Label();
            this.txt_identifier = new System.Windows.Forms.TextBox();
            this.lbl_identifier_error = new System.Windows.Forms.Label();
            this.lbl_gender = new System.Windows.Forms.Label();
            this.cmb_gender = new System.Windows.Forms.ComboBox();
            this.lbl_birth_date = new System.Windows.Forms.Label();
            this.datePicker_birth = new ZALTANO.DatePicker2();
            this.lbl_ga = new System.Windows.Forms.Label();
            this.txt_ga_weeks = new System.Windows.Forms.TextBox();
            this.lbl_ga_plus = new System.Windows.Forms.Label();
            this.txt_ga_days = new System.Windows.Forms.TextBox();
            this.lbl_ga_unit = new System.Windows.Forms.Label();
            this.lbl_bw = new System.Windows.Forms.Label();
            this.txt_bw = new System.Windows.Forms.TextBox();
            this.lbl_bw_unit = new System.Windows.Forms.Label();
            this.lbl_prediction_caption = new System.Windows.Forms.Label();
            this.lbl_prediction = new System.Windows.Forms.Label();
            this.lbl_warnings = new System.Windows.Forms.Label();
            this.ynCtrl_multiple_birth = new DigiROP_win.Ctrl.YNCtrl();
            this.ynCtrl_nec = new DigiROP_win.Ctrl.YNCtrl();
            this.ynCtrl_sepsis = new DigiROP_win.Ctrl.YNCtrl();
            this.ynCtrl_no_breastmilk = new DigiROP_win.Ctrl.YNCtrl();
            this.lbl_ivh = new System.Windows.Forms.Label();
            this.cmb_ivh = new System.Windows.Forms.ComboBox();
            this.lbl_location = new System.Windows.Forms.Label();
            this.cmb_location = new System.Windows.Forms.ComboBox();
            this.cb_home_care = new System.Windows.Forms.CheckBox();
            this.cb_active = new System.Windows.Forms.CheckBox();
            this.but_cancel = new System.Windows.Forms.Button();
            this.but_save_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_given
            // 
            this.lbl_given.AutoSize = true;
            this.lbl_given.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_given.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_given.Location = new System.Drawing.Point(40, 163);
            this.lbl_given.Name = "lbl_given";
            this.lbl_given.Text = "Given name";
            // 
            // txt_given
            // 
            this.txt_given.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_given.Location = new System.Drawing.Point(250, 160);
            this.txt_given.Name = "txt_given";
            this.txt_given.Size = new System.Drawing.Size(300, 29);
            this.txt_given.TabIndex = 0;
            // 
            // lbl_family
            // 
            this.lbl_family.AutoSize = true;
            this.lbl_family.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_family.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_family.Location = new System.Drawing.Point(40, 213);
            this.lbl_family.Name = "lbl_family";
            this.lbl_family.Text = "Family name";
            // 
            // txt_family
            // 
            this.txt_family.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_family.Location = new System.Drawing.Point(250, 210);
            this.txt_family.Name = "txt_family";
            this.txt_family.Size = new System.Drawing.Size(300, 29);
            this.txt_family.TabIndex = 1;
            // 
            // lbl_identifier
            // 
            this.lbl_identifier.AutoSize = true;
            this.lbl_identifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_identifier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_identifier.Location = new System.Drawing.Point(40, 263);
            this.lbl_identifier.Name = "lbl_identifier";
            this.lbl_identifier.Text = "Personal number";
            // 
            // txt_identifier
            // 
            this.txt_identifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_identifier.Location = new System.Drawing.Point(250, 260);
            this.txt_identifier.Name = "txt_identifier";
            this.txt_identifier.Size = new System.Drawing.Size(200, 29);
            this.txt_identifier.TabIndex = 2;
            // 
            // lbl_identifier_error
            // 
            this.lbl_identifier_error.AutoSize = true;
            this.lbl_identifier_error.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_identifier_error.ForeColor = System.Drawing.Color.Red;
            this.lbl_identifier_error.Location = new System.Drawing.Point(250, 291);
            this.lbl_identifier_error.Name = "lbl_identifier_error";
            this.lbl_identifier_error.Text = "";
            // 
            // lbl_gender
            // 
            this.lbl_gender.AutoSize = true;
            this.lbl_gender.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_gender.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_gender.Location = new System.Drawing.Point(40, 313);
            this.lbl_gender.Name = "lbl_gender";
            this.lbl_gender.Text = "Gender";
            // 
            // cmb_gender
            // 
            this.cmb_gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_gender.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_gender.Location = new System.Drawing.Point(250, 310);
            this.cmb_gender.Name = "cmb_gender";
            this.cmb_gender.Size = new System.Drawing.Size(200, 32);
            this.cmb_gender.TabIndex = 3;
            // 
            // lbl_birth_date
            // 
            this.lbl_birth_date.AutoSize = true;
            this.lbl_birth_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_birth_date.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_birth_date.Location = new System.Drawing.Point(40, 363);
            this.lbl_birth_date.Name = "lbl_birth_date";
            this.lbl_birth_date.Text = "Birth date";
            // 
            // datePicker_birth
            // 
            this.datePicker_birth.Location = new System.Drawing.Point(250, 360);
            this.datePicker_birth.Name = "datePicker_birth";
            this.datePicker_birth.Size = new System.Drawing.Size(174, 31);
            this.datePicker_birth.TabIndex = 4;
            // 
            // lbl_ga
            // 
            this.lbl_ga.AutoSize = true;
            this.lbl_ga.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ga.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_ga.Location = new System.Drawing.Point(40, 413);
            this.lbl_ga.Name = "lbl_ga";
            this.lbl_ga.Text = "Gestational age";
            // 
            // txt_ga_weeks
            // 
            this.txt_ga_weeks.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ga_weeks.Location = new System.Drawing.Point(250, 410);
            this.txt_ga_weeks.Name = "txt_ga_weeks";
            this.txt_ga_weeks.Size = new System.Drawing.Size(50, 29);
            this.txt_ga_weeks.TabIndex = 5;
            this.txt_ga_weeks.Leave += new System.EventHandler(this.OnPredictionInputChanged);
            // 
            // lbl_ga_plus
            // 
            this.lbl_ga_plus.AutoSize = true;
            this.lbl_ga_plus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ga_plus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_ga_plus.Location = new System.Drawing.Point(305, 413);
            this.lbl_ga_plus.Name = "lbl_ga_plus";
            this.lbl_ga_plus.Text = "+";
            // 
            // txt_ga_days
            // 
            this.txt_ga_days.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ga_days.Location = new System.Drawing.Point(330, 410);
            this.txt_ga_days.Name = "txt_ga_days";
            this.txt_ga_days.Size = new System.Drawing.Size(40, 29);
            this.txt_ga_days.TabIndex = 6;
            this.txt_ga_days.Leave += new System.EventHandler(this.OnPredictionInputChanged);
            // 
            // lbl_ga_unit
            // 
            this.lbl_ga_unit.AutoSize = true;
            this.lbl_ga_unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ga_unit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_ga_unit.Location = new System.Drawing.Point(380, 413);
            this.lbl_ga_unit.Name = "lbl_ga_unit";
            this.lbl_ga_unit.Text = "weeks + days";
            // 
            // lbl_bw
            // 
            this.lbl_bw.AutoSize = true;
            this.lbl_bw.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_bw.Location = new System.Drawing.Point(40, 463);
            this.lbl_bw.Name = "lbl_bw";
            this.lbl_bw.Text = "Birth weight";
            // 
            // txt_bw
            // 
            this.txt_bw.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_bw.Location = new System.Drawing.Point(250, 460);
            this.txt_bw.Name = "txt_bw";
            this.txt_bw.Size = new System.Drawing.Size(80, 29);
            this.txt_bw.TabIndex = 7;
            this.txt_bw.Leave += new System.EventHandler(this.OnPredictionInputChanged);
            // 
            // lbl_bw_unit
            // 
            this.lbl_bw_unit.AutoSize = true;
            this.lbl_bw_unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bw_unit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_bw_unit.Location = new System.Drawing.Point(335, 463);
            this.lbl_bw_unit.Name = "lbl_bw_unit";
            this.lbl_bw_unit.Text = "g";
            // 
            // lbl_prediction_caption
            // 
            this.lbl_prediction_caption.AutoSize = true;
            this.lbl_prediction_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_prediction_caption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_prediction_caption.Location = new System.Drawing.Point(40, 513);
            this.lbl_prediction_caption.Name = "lbl_prediction_caption";
            this.lbl_prediction_caption.Text = "Prediction";
            // 
            // lbl_prediction
            // 
            this.lbl_prediction.AutoSize = true;
            this.lbl_prediction.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_prediction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_prediction.Location = new System.Drawing.Point(250, 513);
            this.lbl_prediction.Name = "lbl_prediction";
            this.lbl_prediction.Text = "-";
            // 
            // lbl_warnings
            // 
            this.lbl_warnings.AutoSize = true;
            this.lbl_warnings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_warnings.ForeColor = System.Drawing.Color.Red;
            this.lbl_warnings.Location = new System.Drawing.Point(40, 570);
            this.lbl_warnings.Name = "lbl_warnings";
            this.lbl_warnings.Text = "";
            // 
            // ynCtrl_multiple_birth
            // 
            this.ynCtrl_multiple_birth.BackColor = System.Drawing.SystemColors.Window;
            this.ynCtrl_multiple_birth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ynCtrl_multiple_birth.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ynCtrl_multiple_birth.Location = new System.Drawing.Point(680, 160);
            this.ynCtrl_multiple_birth.Name = "ynCtrl_multiple_birth";
            this.ynCtrl_multiple_birth.Size = new System.Drawing.Size(123, 91);
            this.ynCtrl_multiple_birth.TabIndex = 8;
            this.ynCtrl_multiple_birth.Value = DigiROP.Util.YNCode.Undefined;
            // 
            // ynCtrl_nec
            // 
            this.ynCtrl_nec.BackColor = System.Drawing.SystemColors.Window;
            this.ynCtrl_nec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ynCtrl_nec.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ynCtrl_nec.Location = new System.Drawing.Point(813, 160);
            this.ynCtrl_nec.Name = "ynCtrl_nec";
            this.ynCtrl_nec.Size = new System.Drawing.Size(123, 91);
            this.ynCtrl_nec.TabIndex = 9;
            this.ynCtrl_nec.Value = DigiROP.Util.YNCode.Undefined;
            // 
            // ynCtrl_sepsis
            // 
            this.ynCtrl_sepsis.BackColor = System.Drawing.SystemColors.Window;
            this.ynCtrl_sepsis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ynCtrl_sepsis.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ynCtrl_sepsis.Location = new System.Drawing.Point(680, 261);
            this.ynCtrl_sepsis.Name = "ynCtrl_sepsis";
            this.ynCtrl_sepsis.Size = new System.Drawing.Size(123, 91);
            this.ynCtrl_sepsis.TabIndex = 10;
            this.ynCtrl_sepsis.Value = DigiROP.Util.YNCode.Undefined;
            // 
            // ynCtrl_no_breastmilk
            // 
            this.ynCtrl_no_breastmilk.BackColor = System.Drawing.SystemColors.Window;
            this.ynCtrl_no_breastmilk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ynCtrl_no_breastmilk.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ynCtrl_no_breastmilk.Location = new System.Drawing.Point(813, 261);
            this.ynCtrl_no_breastmilk.Name = "ynCtrl_no_breastmilk";
            this.ynCtrl_no_breastmilk.Size = new System.Drawing.Size(123, 91);
            this.ynCtrl_no_breastmilk.TabIndex = 11;
            this.ynCtrl_no_breastmilk.Value = DigiROP.Util.YNCode.Undefined;
            // 
            // lbl_ivh
            // 
            this.lbl_ivh.AutoSize = true;
            this.lbl_ivh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ivh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_ivh.Location = new System.Drawing.Point(680, 383);
            this.lbl_ivh.Name = "lbl_ivh";
            this.lbl_ivh.Text = "IVH stage";
            // 
            // cmb_ivh
            // 
            this.cmb_ivh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ivh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_ivh.Location = new System.Drawing.Point(830, 380);
            this.cmb_ivh.Name = "cmb_ivh";
            this.cmb_ivh.Size = new System.Drawing.Size(100, 32);
            this.cmb_ivh.TabIndex = 12;
            // 
            // lbl_location
            // 
            this.lbl_location.AutoSize = true;
            this.lbl_location.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_location.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_location.Location = new System.Drawing.Point(680, 433);
            this.lbl_location.Name = "lbl_location";
            this.lbl_location.Text = "Ward location";
            // 
            // cmb_location
            // 
            this.cmb_location.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_location.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_location.Location = new System.Drawing.Point(830, 430);
            this.cmb_location.Name = "cmb_location";
            this.cmb_location.Size = new System.Drawing.Size(250, 32);
            this.cmb_location.TabIndex = 13;
            // 
            // cb_home_care
            // 
            this.cb_home_care.AutoSize = true;
            this.cb_home_care.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_home_care.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.cb_home_care.Location = new System.Drawing.Point(680, 480);
            this.cb_home_care.Name = "cb_home_care";
            this.cb_home_care.TabIndex = 14;
            this.cb_home_care.Text = "Home care";
            // 
            // cb_active
            // 
            this.cb_active.AutoSize = true;
            this.cb_active.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_active.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.cb_active.Location = new System.Drawing.Point(680, 530);
            this.cb_active.Name = "cb_active";
            this.cb_active.TabIndex = 15;
            this.cb_active.Text = "Active";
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
            this.but_cancel.TabIndex = 16;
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
            this.but_save_exit.TabIndex = 17;
            this.but_save_exit.Text = "Save and exit";
            this.but_save_exit.UseVisualStyleBackColor = false;
            this.but_save_exit.Click += new System.EventHandler(this.but_save_exit_Click);
            // 
            // EditPatientDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.lbl_given);
            this.Controls.Add(this.txt_given);
            this.Controls.Add(this.lbl_family);
            this.Controls.Add(this.txt_family);
            this.Controls.Add(this.lbl_identifier);
            this.Controls.Add(this.txt_identifier);
            this.Controls.Add(this.lbl_identifier_error);
            this.Controls.Add(this.lbl_gender);
            this.Controls.Add(this.cmb_gender);
            this.Controls.Add(this.lbl_birth_date);
            this.Controls.Add(this.datePicker_birth);
            this.Controls.Add(this.lbl_ga);
            this.Controls.Add(this.txt_ga_weeks);
            this.Controls.Add(this.lbl_ga_plus);
            this.Controls.Add(this.txt_ga_days);
            this.Controls.Add(this.lbl_ga_unit);
            this.Controls.Add(this.lbl_bw);
            this.Controls.Add(this.txt_bw);
            this.Controls.Add(this.lbl_bw_unit);
            this.Controls.Add(this.lbl_prediction_caption);
            this.Controls.Add(this.lbl_prediction);
            this.Controls.Add(this.lbl_warnings);
            this.Controls.Add(this.ynCtrl_multiple_birth);
            this.Controls.Add(this.ynCtrl_nec);
            this.Controls.Add(this.ynCtrl_sepsis);
            this.Controls.Add(this.ynCtrl_no_breastmilk);
            this.Controls.Add(this.lbl_ivh);
            this.Controls.Add(this.cmb_ivh);
            this.Controls.Add(this.lbl_location);
            this.Controls.Add(this.cmb_location);
            this.Controls.Add(this.cb_home_care);
            this.Controls.Add(this.cb_active);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.but_save_exit);
            this.Name = "EditPatientDlg";
            this.Text = "Patient";
            this.Controls.SetChildIndex(this.lbl_given, 0);
            this.Controls.SetChildIndex(this.txt_given, 0);
            this.Controls.SetChildIndex(this.lbl_family, 0);
            this.Controls.SetChildIndex(this.txt_family, 0);
            this.Controls.SetChildIndex(this.lbl_identifier, 0);
            this.Controls.SetChildIndex(this.txt_identifier, 0);
            this.Controls.SetChildIndex(this.lbl_identifier_error, 0);
            this.Controls.SetChildIndex(this.lbl_gender, 0);
            this.Controls.SetChildIndex(this.cmb_gender, 0);
            this.Controls.SetChildIndex(this.lbl_birth_date, 0);
            this.Controls.SetChildIndex(this.datePicker_birth, 0);
            this.Controls.SetChildIndex(this.lbl_ga, 0);
            this.Controls.SetChildIndex(this.txt_ga_weeks, 0);
            this.Controls.SetChildIndex(this.lbl_ga_plus, 0);
            this.Controls.SetChildIndex(this.txt_ga_days, 0);
            this.Controls.SetChildIndex(this.lbl_ga_unit, 0);
            this.Controls.SetChildIndex(this.lbl_bw, 0);
            this.Controls.SetChildIndex(this.txt_bw, 0);
            this.Controls.SetChildIndex(this.lbl_bw_unit, 0);
            this.Controls.SetChildIndex(this.lbl_prediction_caption, 0);
            this.Controls.SetChildIndex(this.lbl_prediction, 0);
            this.Controls.SetChildIndex(this.lbl_warnings, 0);
            this.Controls.SetChildIndex(this.ynCtrl_multiple_birth, 0);
            this.Controls.SetChildIndex(this.ynCtrl_nec, 0);
            this.Controls.SetChildIndex(this.ynCtrl_sepsis, 0);
            this.Controls.SetChildIndex(this.ynCtrl_no_breastmilk, 0);
            this.Controls.SetChildIndex(this.lbl_ivh, 0);
            this.Controls.SetChildIndex(this.cmb_ivh, 0);
            this.Controls.SetChildIndex(this.lbl_location, 0);
            this.Controls.SetChildIndex(this.cmb_location, 0);
            this.Controls.SetChildIndex(this.cb_home_care, 0);
            this.Controls.SetChildIndex(this.cb_active, 0);
            this.Controls.SetChildIndex(this.but_cancel, 0);
            this.Controls.SetChildIndex(this.but_save_exit, 0);
            this.Controls.SetChildIndex(this.patientBannerCtrl1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_given;
        private System.Windows.Forms.TextBox txt_given;
        private System.Windows.Forms.Label lbl_family;
        private System.Windows.Forms.TextBox txt_family;
        private System.Windows.Forms.Label lbl_identifier;
        private System.Windows.Forms.TextBox txt_identifier;
        private System.Windows.Forms.Label lbl_identifier_error;
        private System.Windows.Forms.Label lbl_gender;
        private System.Windows.Forms.ComboBox cmb_gender;
        private System.Windows.Forms.Label lbl_birth_date;
        private ZALTANO.DatePicker2 datePicker_birth;
        private System.Windows.Forms.Label lbl_ga;
        private System.Windows.Forms.TextBox txt_ga_weeks;
        private System.Windows.Forms.Label lbl_ga_plus;
        private System.Windows.Forms.TextBox txt_ga_days;
        private System.Windows.Forms.Label lbl_ga_unit;
        private System.Windows.Forms.Label lbl_bw;
        private System.Windows.Forms.TextBox txt_bw;
        private System.Windows.Forms.Label lbl_bw_unit;
        private System.Windows.Forms.Label lbl_prediction_caption;
        private System.Windows.Forms.Label lbl_prediction;
        private System.Windows.Forms.Label lbl_warnings;
        private DigiROP_win.Ctrl.YNCtrl ynCtrl_multiple_birth;
        private DigiROP_win.Ctrl.YNCtrl ynCtrl_nec;
        private DigiROP_win.Ctrl.YNCtrl ynCtrl_sepsis;
        private DigiROP_win.Ctrl.YNCtrl ynCtrl_no_breastmilk;
        private System.Windows.Forms.Label lbl_ivh;
        private System.Windows.Forms.ComboBox cmb_ivh;
        private System.Windows.Forms.Label lbl_location;
        private System.Windows.Forms.ComboBox cmb_location;
        private System.Windows.Forms.CheckBox cb_home_care;
        private System.Windows.Forms.CheckBox cb_active;
        private System.Windows.Forms.Button but_cancel;
        private System.Windows.Forms.Button but_save_exit;
    }
}
