/*
 * Edits one Observation for the current patient in a full-screen dialog with right and left eye
 * panels, comments, next activity, observation time, oxygen supplementation, diagnosis and a
 * not-completed-due-to-death flag. The constructor wires the oxygen and diagnosis controllers, and
 * then ModelToView copies Obj into the controls. When either eye panel raises OnScoreCalculated,
 * the next-activity recommendation is recomputed from Obj and the patient's ages. Saving runs
 * ViewToModel, which writes the controls back into the same Obj, and DlgMode decides which
 * controls show and whether the author and diagnosis are written.
 */
using DigiROP.Util;
using DigiROP_win.Ctrl;
using HOPE.Types;
using HOPE.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using Size = System.Drawing.Size;

namespace DigiROP_win
{
    /// <summary>
    /// Edits one Observation in place. The caller reads Result after the dialog closes to decide
    /// whether to save or remove the record.
    /// </summary>
    public class ScreeningDlg : PatientBannerDlg
    {
        //*************************************************************

        public enum DialogResult { Save, Remove, Cancel, Undefined };
        /// <summary>
        /// Inside this class, DialogResult means the nested enum, not the Windows Forms one. Result
        /// stays Undefined unless Cancel, Save or Remove closed the dialog.
        /// </summary>
        public DialogResult Result;
        /// <summary>
        /// This is the object passed to the constructor. ViewToModel and the save handler write
        /// straight into it, so the caller's reference already holds the saved values when Result
        /// is Save.
        /// </summary>
        public Observation Obj { get; protected set; }

        /// <summary>
        /// Screening mode shows every field and, on save, also writes the author and the diagnosis
        /// list. Treatment mode hides the screening-only panel except the comments and labels the
        /// save button "Continue &gt;".
        /// </summary>
        public enum DlgMode { Screening, Treatment }
        protected DlgMode m_mode;

        /// <summary>
        /// It is created with a default setup in the constructor. OnOxygenUnitClick gives it a
        /// unit-specific format and range whenever a known unit is selected.
        /// </summary>
        protected ZALTANO.NumCtrler m_oxygen_ctrlr;
        /// <summary>
        /// Maps the percent and L/min buttons to their unit codes. Selected holds the chosen code,
        /// and HasSelected decides both whether the oxygen panel is enabled and whether oxygen is
        /// saved at all.
        /// </summary>
        protected ButtonValueMgr<Code> OxygenUnitButtons = new ButtonValueMgr<Code>(null);
        protected ZALTANO.CodeSystemComboCtrler diagnosis_ctrlr;

        private IContainer components = null;
        private RichTextBox rtxt_comments;
        private Button but_cancel;
        private SingleEyeProtocolCtrl eyeProtocolCtrl_L;
        private Button but_save_exit;
        private SingleEyeProtocolCtrl eyeProtocolCtrl_R;
        private Label lbl_comments_hint;
        private NextActivityCtrl nextActivityCtrl1;
        private Label lbl_next_activity;
        private Label lbl_comments;
        private ObservationTimeCtrl observationTimeCtrl1;
        private Button but_remove;
        private Panel panel_screening_only;
        private Label lbl_oxygen;
        private Button but_plus;
        private Button but_plus_fast;
        private Button but_minus;
        private Button but_minus_fast;
        private TextBox txt_oxygen;
        private Button but_oxygen_lpermin;
        private Button but_oxygen_percent;
        private Label lbl_oxygen_unit;
        private Panel pnl_oxygen;
        private Label lbl_diagnosis;
        private ComboBox cb_diagnosis;
        private CheckBox cb_deceased;

        //*************************************************************

        public ScreeningDlg(Observation screening, DlgMode mode)
        {
            Result = DialogResult.Undefined;
            InitializeComponent();

            // Replaces the 1280x800 size set in InitializeComponent with the base dialog's size.
            ClientSize = m_client_size;

            Obj = screening;
            m_mode = mode;

            // The oxygen and diagnosis controllers must exist before ModelToView, because it
            // selects a unit and an item through them.
            m_oxygen_ctrlr = new ZALTANO.NumCtrler(but_plus, but_plus_fast, but_minus, but_minus_fast, txt_oxygen, 0, 1, 10);
            OxygenUnitButtons.Add(but_oxygen_lpermin, OxygenUnitCode.LiterPerMinute);
            OxygenUnitButtons.Add(but_oxygen_percent, OxygenUnitCode.Percent);
            OxygenUnitButtons.Click += OnOxygenUnitClick;

            diagnosis_ctrlr = new(cb_diagnosis);
            diagnosis_ctrlr.SetItems(BannerDlg.UserClient.DiagosisCodes, "-");
            diagnosis_ctrlr.SelectedIndexChangedCallback = cb_diagnosis_SelectedIndexChanged;

            Apply();

            ModelToView();
        }

        protected void cb_diagnosis_SelectedIndexChanged(CodeableConcept item)
        {
        }

        /// <summary>
        /// Holds zero or one code. The list is empty when nothing is selected in the combo box.
        /// </summary>
        public List<Code> DiagnoseCodes 
        { 
            // Read only when saving in Screening mode, where this list becomes the observation's
            // diagnosis list.
            get 
            {
                List<Code> result = new();
                Code? v = diagnosis_ctrlr.SelectedCode();
                if (v != null)
                    result.Add(v);
                return result;
            }
        }

        /// <summary>
        /// The unit buttons call this, and ModelToView calls it directly with null arguments, so it
        /// must not rely on sender. The label shows the selected code as text, or an empty string
        /// when no unit is selected. A code other than the two known units leaves the controller's
        /// format and range as they were.
        /// </summary>
        protected void OnOxygenUnitClick(object? sender, EventArgs e)
        {
            Code? sel = OxygenUnitButtons.Selected;
            lbl_oxygen_unit.Text = StringUtil.ToString(sel, "");
            if (sel is not null)
            {
                // Each unit has its own format and range: two decimals up to 0.50 for L/min, whole
                // numbers up to 70 for percent.
                if (sel == OxygenUnitCode.LiterPerMinute)
                {
                    m_oxygen_ctrlr.Format = "0.00";
                    m_oxygen_ctrlr.Init(0.00, 0.01, 10, 0.00, 0.50);
                }
                else if (sel == OxygenUnitCode.Percent)
                {
                    m_oxygen_ctrlr.Format = "0";
                    m_oxygen_ctrlr.Init(0, 1, 10, 0, 70);
                }
            }
            // Values can be entered only after a unit is chosen.
            pnl_oxygen.Enabled = OxygenUnitButtons.HasSelected;
        }

        /// <summary>
        /// Runs once, from the constructor, and copies Obj into every control. When Obj is null,
        /// only the patient banner is filled.
        /// </summary>
        private void ModelToView()
        {
            if (Obj is not null)
            {
                // The patient's last examination is handed to both eye controls together with the
                // record being edited.
                Observation? prev = BannerDlg.CurrentPatient.LastExamination();

                eyeProtocolCtrl_R.Init("RIGHT EYE", Obj, SideEnum.Right, prev);
                eyeProtocolCtrl_L.Init("LEFT EYE", Obj, SideEnum.Left, prev);

                // Because ModelToView runs only once, each eye control gets a single subscription
                // to the score handler.
                eyeProtocolCtrl_L.OnScoreCalculated += OnScoreCalculatedHandler;
                eyeProtocolCtrl_R.OnScoreCalculated += OnScoreCalculatedHandler;

                eyeProtocolCtrl_L.SetColor(ROPColors.LeftEye);
                eyeProtocolCtrl_R.SetColor(ROPColors.RightEye);

                rtxt_comments.Text = StringUtil.ToString(Obj is null ? null : ObservationSuppl.Comment(Obj), "");
                // Init receives the patient and the examination time before Value is assigned. The
                // stored next activity replaces the control's value only when the record has one.
                nextActivityCtrl1.Init(BannerDlg.CurrentPatient, Obj.effective);

                ROPNextActivity? next_activity = ObservationSuppl.NextActivity(Obj);
                if (next_activity is not null)
                {
                    nextActivityCtrl1.Value = next_activity;
                }

                // Shows the recommendation for the loaded findings right away, without waiting for
                // an eye control to report a change. It runs after the next-activity control has
                // been set up and given its value.
                OnScoreCalculatedHandler(null, null);
                observationTimeCtrl1.Time = Obj.effective;
                // Records can be removed only for patients who are not active.
                but_remove.Visible = !BannerDlg.CurrentPatient.patient.active;

                Quantity? oxygen = ObservationSuppl.OxygenSuppl(Obj);
                if (oxygen is not null)
                {
                    // The unit's range is applied first, so Set reads the stored value in that
                    // unit.
                    OxygenUnitButtons.Selected = oxygen.code;
                    OnOxygenUnitClick(null, null);
                    m_oxygen_ctrlr.Set((double)oxygen.value);
                }

                if (m_mode == DlgMode.Treatment)
                {
                    but_save_exit.Text = "Continue >";

                    // Treatment mode hides the whole panel and then shows only the comments and
                    // their labels again. ViewToModel still writes next activity and oxygen from
                    // the hidden controls, which hold the loaded values.
                    foreach (object item in panel_screening_only.Controls)
                    {
                        if (item is Control c)
                            c.Visible = false;
                    }

                    rtxt_comments.Visible = true;
                    lbl_comments_hint.Visible = true;
                    lbl_comments.Visible = true;
                }

                if (m_mode == DlgMode.Screening)
                {
                    but_save_exit.Text = "Save and exit";
                }

                // This matters for records with no stored oxygen. OnOxygenUnitClick has not run in
                // that case, so the oxygen panel stays disabled until a unit button is clicked.
                pnl_oxygen.Enabled = OxygenUnitButtons.HasSelected;
                diagnosis_ctrlr.SetSelectedItem(ObservationSuppl.Diagnosis(Obj));

                // A missing or No value leaves the box unchecked.
                cb_deceased.Checked = ObservationSuppl.GetNotCompletedDueToDeath(Obj) == YNCode.Yes;
            }

            patientBannerCtrl1.Init(BannerDlg.CurrentPatient);
        }

        /// <summary>
        /// The comment is written in both modes, because Treatment mode keeps the comment box
        /// visible.
        /// </summary>
        private void ViewToModel()
        {
            ObservationSuppl.SetComment(Obj, rtxt_comments.Text);

            ObservationSuppl.SetNextActivity(Obj, nextActivityCtrl1.Value);
            // If no time was entered, the stored time is kept.
            if (observationTimeCtrl1.HasValue)
                Obj.effective = observationTimeCtrl1.Time.Value;
            // With no unit selected, any value in the box is discarded and the oxygen entry is
            // cleared.
            if (OxygenUnitButtons.HasSelected)
                ObservationSuppl.SetOxygenSuppl(Obj, new Quantity((decimal)m_oxygen_ctrlr.Value, OxygenUnitButtons.Selected));
            else
                ObservationSuppl.SetOxygenSuppl(Obj, (Quantity)null);
            // Always written as Yes or No, so an unset value becomes No on save.
            Code notCompletedDueToDeath = cb_deceased.Checked ? YNCode.Yes : YNCode.No;
            ObservationSuppl.SetNotCompletedDueToDeath(Obj, notCompletedDueToDeath);
            // Runs last so the score is based on every field written above.
            ObservationSuppl.TrySetROPScore(Obj);
        }

        /// <summary>
        /// ModelToView also calls this directly with null arguments. The score is computed from
        /// Obj, combined with the patient's gestational age and PMA, and the resulting
        /// recommendation, possibly null, is handed to the next-activity control.
        /// </summary>
        private void OnScoreCalculatedHandler(object? sender, EventArgs e)
        {
            // Score and recommendation can be null. The age after conception is taken at the
            // examination time, not the current time.
            ScoreObservation? score = ObservationSuppl.CalcScore(Obj);
            DateTime date = Obj.effective;
            DigiROPActionAlgorithm.Recommendation? rec = DigiROPActionAlgorithm.CalcRecommendationForScore(score, BannerDlg.CurrentPatient.GestationalAge, BannerDlg.CurrentPatient.PMA(date));
            nextActivityCtrl1.SetRecommendation(rec);
        }

        private void OnTxtEnter(object? sender, EventArgs e)
        {
        }

        private void but_cancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }

        private void but_save_exit_Click(object sender, EventArgs e)
        {
            // ViewToModel comes first, so Obj already holds the edited fields and the score when
            // the author and diagnosis list are set. Result is set only after all writes are done.
            ViewToModel();
            // In treatment mode, the author and diagnosis list are left unchanged.
            if (m_mode == DlgMode.Screening)
            {
                Obj.author = BannerDlg.UserClient.UserRef;
                ObservationSuppl.SetDiagnosisList(Obj, DiagnoseCodes);
            }
            Result = DialogResult.Save;
            Close();
        }

        private void but_comments_Click(object sender, EventArgs e)
        {
            using EditCommentsDlg dlg = new EditCommentsDlg(rtxt_comments.Text);
            dlg.ShowDialog();
            if (dlg.Result == EditCommentsDlg.DialogResult.Save)
            {
                rtxt_comments.Text = dlg.txt_notes.Text;
            }
        }

        private void ScreeningDlg_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removing a record needs two Yes answers. Any other answer leaves the dialog open and
        /// Result unchanged.
        /// </summary>
        private void but_remove_Click(object sender, EventArgs e)
        {
            using AreYouSureDlg dlg1 = new AreYouSureDlg("Screening/Treatment record and corresponding activity will be removed!");
            dlg1.ShowDialog();

            if (dlg1.Result == AreYouSureDlg.DialogResult.Yes)
            {
                using AreYouSureDlg dlg2 = new AreYouSureDlg("Use only if entered in error. Data cannot be recovered!");
                // The second dialog's heading is replaced so that the two confirmations read
                // differently.
                dlg2.lbl_are_you_sure.Text = "Are you really, really sure?";
                dlg2.ShowDialog();

                if (dlg2.Result == AreYouSureDlg.DialogResult.Yes)
                {
                    Result = DialogResult.Remove;
                    Close();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container if one exists, then lets the base dialog dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The oxygen panel sits inside panel_screening_only, so when Treatment mode hides that
        /// panel's children it hides the whole oxygen entry as well. Each SetChildIndex call with 0
        /// brings a control, including the base dialog's patient banner, to the front in turn, so
        /// the deceased check box ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtxt_comments = new RichTextBox();
            this.but_cancel = new Button();
            this.eyeProtocolCtrl_L = new SingleEyeProtocolCtrl();
            this.but_save_exit = new Button();
            this.eyeProtocolCtrl_R = new SingleEyeProtocolCtrl();
            this.lbl_comments_hint = new Label();
            this.nextActivityCtrl1 = new NextActivityCtrl();
            this.lbl_next_activity = new Label();
            this.lbl_comments = new Label();
            this.observationTimeCtrl1 = new ObservationTimeCtrl();
            this.but_remove = new Button();
            this.panel_screening_only = new Panel();
            this.cb_diagnosis = new ComboBox();
            this.pnl_oxygen = new Panel();
            this.but_plus_fast = new Button();
            this.txt_oxygen = new TextBox();
            this.lbl_oxygen_unit = new Label();
            this.but_plus = new Button();
            this.but_minus_fast = new Button();
            this.but_minus = new Button();
            this.lbl_diagnosis = new Label();
            this.lbl_oxygen = new Label();
            this.but_oxygen_lpermin = new Button();
            this.but_oxygen_percent = new Button();
            this.cb_deceased = new CheckBox();
            this.panel_screening_only.SuspendLayout();
            this.pnl_oxygen.SuspendLayout();
            this.SuspendLayout();

            this.but_back1.FlatAppearance.BorderSize = 2;
            this.but_kb.FlatAppearance.BorderColor = Color.DarkGray;
            this.but_print_screen.FlatAppearance.BorderColor = Color.DarkGray;
            this.but_help.FlatAppearance.BorderColor = Color.DarkGray;

            this.rtxt_comments.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtxt_comments.Location = new Point(3, 112);
            this.rtxt_comments.Name = "rtxt_comments";
            this.rtxt_comments.Size = new Size(616, 85);
            this.rtxt_comments.TabIndex = 1;
            this.rtxt_comments.TabStop = false;
            this.rtxt_comments.Text = "";
            this.rtxt_comments.DoubleClick += new EventHandler(this.but_comments_Click);
            this.rtxt_comments.Enter += new EventHandler(this.OnTxtEnter);

            this.but_cancel.BackColor = SystemColors.ControlDark;
            this.but_cancel.FlatStyle = FlatStyle.Flat;
            this.but_cancel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.but_cancel.ForeColor = SystemColors.Window;
            this.but_cancel.Location = new Point(1060, 738);
            this.but_cancel.Name = "but_cancel";
            this.but_cancel.Size = new Size(82, 50);
            this.but_cancel.TabIndex = 3;
            this.but_cancel.Text = "Cancel";
            this.but_cancel.UseVisualStyleBackColor = false;
            this.but_cancel.Click += new EventHandler(this.but_cancel_Click);

            this.eyeProtocolCtrl_L.Location = new Point(640, 136);
            this.eyeProtocolCtrl_L.Name = "eyeProtocolCtrl_L";
            this.eyeProtocolCtrl_L.Size = new Size(640, 375);
            this.eyeProtocolCtrl_L.TabIndex = 6;

            this.but_save_exit.BackColor = Color.FromArgb(0, 120, 148);
            this.but_save_exit.FlatStyle = FlatStyle.Flat;
            this.but_save_exit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.but_save_exit.ForeColor = SystemColors.Window;
            this.but_save_exit.Location = new Point(1148, 738);
            this.but_save_exit.Name = "but_save_exit";
            this.but_save_exit.Size = new Size(125, 50);
            this.but_save_exit.TabIndex = 3;
            this.but_save_exit.Text = "Save and exit";
            this.but_save_exit.UseVisualStyleBackColor = false;
            this.but_save_exit.Click += new EventHandler(this.but_save_exit_Click);

            this.eyeProtocolCtrl_R.Location = new Point(0, 136);
            this.eyeProtocolCtrl_R.Name = "eyeProtocolCtrl_R";
            this.eyeProtocolCtrl_R.Size = new Size(640, 375);
            this.eyeProtocolCtrl_R.TabIndex = 7;

            this.lbl_comments_hint.AutoSize = true;
            this.lbl_comments_hint.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_comments_hint.ForeColor = Color.FromArgb(0, 120, 148);
            this.lbl_comments_hint.Location = new Point(1, 200);
            this.lbl_comments_hint.Name = "lbl_comments_hint";
            this.lbl_comments_hint.Size = new Size(169, 13);
            this.lbl_comments_hint.TabIndex = 10;
            this.lbl_comments_hint.Text = "double-click to edit in new window";

            this.nextActivityCtrl1.BackColor = Color.White;
            this.nextActivityCtrl1.BorderStyle = BorderStyle.FixedSingle;
            this.nextActivityCtrl1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nextActivityCtrl1.ForeColor = Color.FromArgb(0, 120, 148);
            this.nextActivityCtrl1.Location = new Point(632, 26);
            this.nextActivityCtrl1.Name = "nextActivityCtrl1";
            this.nextActivityCtrl1.Size = new Size(626, 171);
            this.nextActivityCtrl1.TabIndex = 11;
            this.nextActivityCtrl1.Value = null;

            this.lbl_next_activity.AutoSize = true;
            this.lbl_next_activity.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_next_activity.ForeColor = Color.FromArgb(0, 120, 148);
            this.lbl_next_activity.Location = new Point(641, 4);
            this.lbl_next_activity.Name = "lbl_next_activity";
            this.lbl_next_activity.Size = new Size(92, 20);
            this.lbl_next_activity.TabIndex = 10;
            this.lbl_next_activity.Text = "Next activity";

            this.lbl_comments.AutoSize = true;
            this.lbl_comments.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_comments.ForeColor = Color.FromArgb(0, 120, 148);
            this.lbl_comments.Location = new Point(3, 89);
            this.lbl_comments.Name = "lbl_comments";
            this.lbl_comments.Size = new Size(86, 20);
            this.lbl_comments.TabIndex = 10;
            this.lbl_comments.Text = "Comments";

            this.observationTimeCtrl1.Time = null;
            this.observationTimeCtrl1.Location = new Point(647, 719);
            this.observationTimeCtrl1.Name = "observationTimeCtrl1";
            this.observationTimeCtrl1.Size = new Size(317, 69);
            this.observationTimeCtrl1.TabIndex = 12;

            this.but_remove.BackColor = Color.IndianRed;
            this.but_remove.FlatStyle = FlatStyle.Flat;
            this.but_remove.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.but_remove.ForeColor = SystemColors.Window;
            this.but_remove.Location = new Point(470, 738);
            this.but_remove.Name = "but_remove";
            this.but_remove.Size = new Size(145, 50);
            this.but_remove.TabIndex = 15;
            this.but_remove.Text = "Remove record ...";
            this.but_remove.UseVisualStyleBackColor = false;
            this.but_remove.Click += new EventHandler(this.but_remove_Click);

            this.panel_screening_only.Controls.Add(this.cb_diagnosis);
            this.panel_screening_only.Controls.Add(this.pnl_oxygen);
            this.panel_screening_only.Controls.Add(this.rtxt_comments);
            this.panel_screening_only.Controls.Add(this.lbl_comments_hint);
            this.panel_screening_only.Controls.Add(this.lbl_diagnosis);
            this.panel_screening_only.Controls.Add(this.lbl_oxygen);
            this.panel_screening_only.Controls.Add(this.but_oxygen_lpermin);
            this.panel_screening_only.Controls.Add(this.but_oxygen_percent);
            this.panel_screening_only.Controls.Add(this.lbl_next_activity);
            this.panel_screening_only.Controls.Add(this.nextActivityCtrl1);
            this.panel_screening_only.Controls.Add(this.lbl_comments);
            this.panel_screening_only.Location = new Point(12, 511);
            this.panel_screening_only.Name = "panel_screening_only";
            this.panel_screening_only.Size = new Size(1261, 221);
            this.panel_screening_only.TabIndex = 16;

            this.cb_diagnosis.Font = new Font("Microsoft Sans Serif", 18F);
            this.cb_diagnosis.FormattingEnabled = true;
            this.cb_diagnosis.Location = new Point(445, 26);
            this.cb_diagnosis.Name = "cb_diagnosis";
            this.cb_diagnosis.Size = new Size(174, 37);
            this.cb_diagnosis.TabIndex = 15;

            this.pnl_oxygen.Controls.Add(this.but_plus_fast);
            this.pnl_oxygen.Controls.Add(this.txt_oxygen);
            this.pnl_oxygen.Controls.Add(this.lbl_oxygen_unit);
            this.pnl_oxygen.Controls.Add(this.but_plus);
            this.pnl_oxygen.Controls.Add(this.but_minus_fast);
            this.pnl_oxygen.Controls.Add(this.but_minus);
            this.pnl_oxygen.Location = new Point(150, 26);
            this.pnl_oxygen.Name = "pnl_oxygen";
            this.pnl_oxygen.Size = new Size(285, 64);
            this.pnl_oxygen.TabIndex = 14;

            this.but_plus_fast.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.but_plus_fast.ForeColor = Color.FromArgb(0, 120, 148);
            this.but_plus_fast.Location = new Point(232, 3);
            this.but_plus_fast.Name = "but_plus_fast";
            this.but_plus_fast.Size = new Size(50, 50);
            this.but_plus_fast.TabIndex = 0;
            this.but_plus_fast.Text = "+10";
            this.but_plus_fast.UseVisualStyleBackColor = true;

            this.txt_oxygen.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_oxygen.ForeColor = Color.FromArgb(0, 120, 148);
            this.txt_oxygen.Location = new Point(112, 3);
            this.txt_oxygen.Name = "txt_oxygen";
            this.txt_oxygen.Size = new Size(63, 38);
            this.txt_oxygen.TabIndex = 13;
            this.txt_oxygen.Text = "0,88";
            this.txt_oxygen.TextAlign = HorizontalAlignment.Right;

            this.lbl_oxygen_unit.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_oxygen_unit.ForeColor = Color.FromArgb(0, 120, 148);
            this.lbl_oxygen_unit.Location = new Point(126, 40);
            this.lbl_oxygen_unit.Name = "lbl_oxygen_unit";
            this.lbl_oxygen_unit.Size = new Size(35, 20);
            this.lbl_oxygen_unit.TabIndex = 10;
            this.lbl_oxygen_unit.Text = ". . . .";
            this.lbl_oxygen_unit.TextAlign = ContentAlignment.TopCenter;

            this.but_plus.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.but_plus.ForeColor = Color.FromArgb(0, 120, 148);
            this.but_plus.Location = new Point(181, 3);
            this.but_plus.Name = "but_plus";
            this.but_plus.Size = new Size(50, 50);
            this.but_plus.TabIndex = 0;
            this.but_plus.Text = "+1";
            this.but_plus.UseVisualStyleBackColor = true;

            this.but_minus_fast.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.but_minus_fast.ForeColor = Color.FromArgb(0, 120, 148);
            this.but_minus_fast.Location = new Point(4, 3);
            this.but_minus_fast.Name = "but_minus_fast";
            this.but_minus_fast.Size = new Size(50, 50);
            this.but_minus_fast.TabIndex = 0;
            this.but_minus_fast.Text = "-10";
            this.but_minus_fast.UseVisualStyleBackColor = true;

            this.but_minus.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.but_minus.ForeColor = Color.FromArgb(0, 120, 148);
            this.but_minus.Location = new Point(55, 3);
            this.but_minus.Name = "but_minus";
            this.but_minus.Size = new Size(50, 50);
            this.but_minus.TabIndex = 0;
            this.but_minus.Text = "-1";
            this.but_minus.UseVisualStyleBackColor = true;

            this.lbl_diagnosis.AutoSize = true;
            this.lbl_diagnosis.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diagnosis.ForeColor = Color.FromArgb(0, 120, 148);
            this.lbl_diagnosis.Location = new Point(518, 3);
            this.lbl_diagnosis.Name = "lbl_diagnosis";
            this.lbl_diagnosis.Size = new Size(85, 20);
            this.lbl_diagnosis.TabIndex = 10;
            this.lbl_diagnosis.Text = "diagnosis";

            this.lbl_oxygen.AutoSize = true;
            this.lbl_oxygen.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_oxygen.ForeColor = Color.FromArgb(0, 120, 148);
            this.lbl_oxygen.Location = new Point(6, 3);
            this.lbl_oxygen.Name = "lbl_oxygen";
            this.lbl_oxygen.Size = new Size(203, 20);
            this.lbl_oxygen.TabIndex = 10;
            this.lbl_oxygen.Text = "oxygen supplementation";

            this.but_oxygen_lpermin.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.but_oxygen_lpermin.ForeColor = Color.FromArgb(0, 120, 148);
            this.but_oxygen_lpermin.Location = new Point(69, 26);
            this.but_oxygen_lpermin.Name = "but_oxygen_lpermin";
            this.but_oxygen_lpermin.Size = new Size(65, 50);
            this.but_oxygen_lpermin.TabIndex = 0;
            this.but_oxygen_lpermin.Text = "L/min";
            this.but_oxygen_lpermin.UseVisualStyleBackColor = true;

            this.but_oxygen_percent.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.but_oxygen_percent.ForeColor = Color.FromArgb(0, 120, 148);
            this.but_oxygen_percent.Location = new Point(12, 26);
            this.but_oxygen_percent.Name = "but_oxygen_percent";
            this.but_oxygen_percent.Size = new Size(51, 50);
            this.but_oxygen_percent.TabIndex = 0;
            this.but_oxygen_percent.Text = "%";
            this.but_oxygen_percent.UseVisualStyleBackColor = true;

            this.cb_deceased.AutoSize = true;
            this.cb_deceased.Font = new Font("Microsoft Sans Serif", 14.25F);
            this.cb_deceased.ForeColor = Color.FromArgb(0, 120, 148);
            this.cb_deceased.Location = new Point(12, 748);
            this.cb_deceased.Name = "cb_deceased";
            this.cb_deceased.RightToLeft = RightToLeft.Yes;
            this.cb_deceased.Size = new Size(351, 28);
            this.cb_deceased.TabIndex = 24;
            this.cb_deceased.Text = "Not completed screening due to death";
            this.cb_deceased.UseVisualStyleBackColor = true;

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(this.cb_deceased);
            this.Controls.Add(this.but_remove);
            this.Controls.Add(this.observationTimeCtrl1);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.eyeProtocolCtrl_R);
            this.Controls.Add(this.eyeProtocolCtrl_L);
            this.Controls.Add(this.but_save_exit);
            this.Controls.Add(this.panel_screening_only);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ScreeningDlg";
            this.Text = "ScreeningForm";
            this.Load += new EventHandler(this.ScreeningDlg_Load);
            this.Controls.SetChildIndex(this.panel_screening_only, 0);
            this.Controls.SetChildIndex(this.patientBannerCtrl1, 0);
            this.Controls.SetChildIndex(this.but_save_exit, 0);
            this.Controls.SetChildIndex(this.eyeProtocolCtrl_L, 0);
            this.Controls.SetChildIndex(this.eyeProtocolCtrl_R, 0);
            this.Controls.SetChildIndex(this.but_cancel, 0);
            this.Controls.SetChildIndex(this.observationTimeCtrl1, 0);
            this.Controls.SetChildIndex(this.but_remove, 0);
            this.Controls.SetChildIndex(this.cb_deceased, 0);
            this.panel_screening_only.ResumeLayout(false);
            this.panel_screening_only.PerformLayout();
            this.pnl_oxygen.ResumeLayout(false);
            this.pnl_oxygen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
