/*
 * A Windows Forms user control that shows a one-row summary of a single ROPPatient above the rest
 * of the window. Init stores the patient and calls ModelToView, which copies identity, ages, birth
 * weight, exam timing, required action, latest ROP stage, zone, score and prediction, and risk
 * flags into labels. Colours come from ROPColorScheme: a banner scheme for the whole control
 * first, then a per-action scheme for the note label and a warning or disabled scheme per flag
 * through SetLblState. With no patient, value labels are reset by scanning Controls for the "lbl"
 * name prefix. The constructor only builds the layout, so the designer's sample texts stay visible
 * until Init or ModelToView runs.
 */
using System.Windows.Forms;

using HOPE.Types;
using DigiROP_win.Ctrl;
using HOPE.Util;

using DigiROP.Util;


namespace DigiROP_win
{
    /// <summary>
    /// Top banner for the selected patient: name, ID, ages, exam timing, latest ROP findings,
    /// required action and risk warnings.
    /// </summary>
    public class PatientBannerCtrl : System.Windows.Forms.UserControl
    {
        #region CLASS VARIABLES

        // Properties

        public ROPPatient rop_patient   { get; protected set; }

        /// <summary>
        /// Null when rop_patient is null or has no patient.
        /// </summary>
        private Patient hope_patient    { get { return rop_patient?.patient; } }

        #region EJECT

        #region DESIGNER
        /// <summary>
        /// Fields named with the lbl prefix hold values that ModelToView rewrites, while the
        /// numbered labelNN fields are fixed captions such as "GA", "Stage" or "days ago".
        /// </summary>
        private System.Windows.Forms.Label lbl_ga;
        private System.Windows.Forms.Label lbl_wsr_zone;
        private System.Windows.Forms.Label lbl_wsr_stage;
        private System.Windows.Forms.Label lbl_last_ex_days;
        private System.Windows.Forms.Label lbl_pred;
        private System.Windows.Forms.Label lbl_bw;
        private System.Windows.Forms.Label lbl_age;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lbl_pma;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label lbl_pnr;
        private System.Windows.Forms.Label lbl_fullname;
        #endregion // DESIGNER

        #region DESIGNER_NEW


        System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_next_exam_days;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label5;
        /// <summary>
        /// ModelToView sets Score to the latest ROP finding's score, or to null when there is none;
        /// the designer starts it at -1.
        /// </summary>
        public ScoreCtrl scoreCtrl1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_note;
        private System.Windows.Forms.Label lbl_IVH;
        private System.Windows.Forms.Label lbl_IVH_stage;
        private System.Windows.Forms.Label lbl_NEC;
        private System.Windows.Forms.Label lbl_sepsis;
        private System.Windows.Forms.Label lbl_no_breatsmilk;
        #endregion

        // System

        private System.ComponentModel.IContainer components = null;

        #endregion // EJECT

        #endregion

        #region CTOR / DTOR

        public PatientBannerCtrl()
        {
            // No data is loaded here, so the control shows the designer's sample values until a
            // patient is passed in.
            InitializeComponent();
        }

        #endregion // CTOR / DTOR

        #region METHODS

        /// <summary>
        /// Stores the patient and redraws at once; a null patient shows the "-" placeholders.
        /// </summary>
        public void Init( ROPPatient patient )
        {
            rop_patient = patient;
            ModelToView();
        }

        /// <summary>
        /// Ages and day counts are computed from TimeConverter.Now at the moment of the call, so
        /// the labels only change when this method runs again.
        /// </summary>
        public void ModelToView()
        {
            // This branch requires both rop_patient and its patient to be non-null; otherwise
            // every value label falls back to "-".
            if ( hope_patient != null )
            {
                #region NEW_LABELs

                // This runs before the per-label schemes below, so the action and warning colours
                // are applied after it.
                ROPColorScheme.PatientBanner.Apply(this);

                // A missing name gives an empty string, but the no-patient branch writes "-" into
                // this label because its name starts with "lbl".
                lbl_fullname.Text = StringUtil.ToString(hope_patient?.name, "");
                lbl_pnr.Text = StringUtil.ToString(hope_patient?.identifierDisplay, "-");
                lbl_ga.Text = DigiROP.Util.DigiROPText.ToString(rop_patient?.GestationalAge, "-");
                lbl_age.Text = DigiROP.Util.DigiROPText.ToString(rop_patient?.PatientAge(HOPE.Util.TimeConverter.Now), "-");
                lbl_pma.Text = DigiROP.Util.DigiROPText.ToString(rop_patient?.PMA(HOPE.Util.TimeConverter.Now), "-");
                lbl_bw.Text = StringUtil.ToString(rop_patient?.BirthWeight, "-", "0");

                var lastExam = rop_patient?.LastExamination();
                // The last-exam and next-activity counts differ only in the boolean argument,
                // false here and true below, and each is shown beside its own caption.
                lbl_last_ex_days.Text = DigiROP.Util.DigiROPText.DaysFromTodayString(lastExam?.effective, HOPE.Util.TimeConverter.Now, false, "-");

                // A missing next activity, start or start value makes the whole chain null, which
                // is passed in with "-" as the fallback text.
                lbl_next_exam_days.Text = DigiROPText.DaysFromTodayString(rop_patient?.NextActivity()?.start?.value, TimeConverter.Now, true, "-");

                // Exam
                ROPPatient.ActionEnum? action = rop_patient?.RequiredAction();
                // lbl_note is AutoSize, so its width follows the length of the action text.
                lbl_note.Text = DigiROP.Util.DigiROPText.ToString(action);
                var action_scheme = ROPColorScheme.ToColorScheme(action);
                action_scheme.Apply(lbl_note); // ändra färg beroende på typ

                // ROP
                var lastROP = rop_patient?.LastROP();
                lbl_wsr_stage.Text = DigiROP.Util.DigiROPText.StageString(lastROP?.Stage, "-");
                lbl_wsr_zone.Text = DigiROP.Util.DigiROPText.ZoneString(lastROP?.Zone, "-");
                lbl_pred.Text = StringUtil.ToString(rop_patient?.Prediction, "-", "0");
                // With no ROP finding, lastROP is null, so Score becomes null, the same value the
                // no-patient branch sets.
                scoreCtrl1.Score = lastROP?.Score;


                #region WARNINGS

                // Each flag is routed to the SetLblState overload that matches its type, so Code
                // flags go through YNCode.IsSelected first.
                SetLblState(lbl_NEC, rop_patient?.NEC);
                SetLblState(lbl_sepsis, rop_patient?.Sepsis);
                SetLblState(lbl_no_breatsmilk, rop_patient?.NoBreastmilk);            
                SetLblState(lbl_IVH, rop_patient?.HasIVH);
                // The stage label follows the HasIVH flag, so it is highlighted or dimmed together
                // with the IVH label.
                SetLblState(lbl_IVH_stage, rop_patient?.HasIVH);
                // When IVH is null the stage text is empty rather than "-".
                lbl_IVH_stage.Text = StringUtil.ToString(rop_patient?.IVH, "");

                #endregion // WARNINGS

                #endregion // NEW_LABELs
            }
            else
            {
                // The warning labels are captions too: they keep their text and are dimmed.
                var warnings = new System.Windows.Forms.Label[] { lbl_NEC, lbl_sepsis, lbl_no_breatsmilk, lbl_IVH };
                // Controls holds only the direct children, and scoreCtrl1 is not a Label, so the
                // score is cleared separately below.
                foreach( var ctrl in Controls )
                {
                    // Only labels whose Name starts with "lbl" are reset, so the fixed captions
                    // keep their text; a new value label needs that prefix to be cleared here.
                    if( ctrl is System.Windows.Forms.Label lbl && lbl.Name.StartsWith( "lbl" ) && System.Array.IndexOf( warnings, lbl ) < 0 )
                        lbl.Text = "-";
                }
                // The cast pins the call to the bool? overload, where null counts as off, so all
                // four warnings are dimmed.
                foreach( var lbl in warnings )
                    SetLblState( lbl, (bool?)null );
                // Null is the same value ModelToView sets when a patient has no ROP finding.
                scoreCtrl1.Score = null;
            }
        }

        /// <summary>
        /// Yes/no codes are reduced to a bool by YNCode.IsSelected and then share the bool path
        /// below.
        /// </summary>
        protected void SetLblState( Control lbl, Code yn_code )
        {
            // Whatever IsSelected returns feeds the bool? overload, so yes/no codes and plain
            // flags end in the same two colour schemes.
            SetLblState(lbl, DigiROP.Util.YNCode.IsSelected(yn_code) );
        }

        /// <summary>
        /// Each call applies exactly one of two schemes, so a label that was highlighted for a
        /// previous patient is dimmed again when the flag is off.
        /// </summary>
        protected void SetLblState( Control lbl, bool? is_on )
        {
            // A null flag counts as off; only an explicit true gets the warning scheme.
            if( is_on != null && is_on.Value == true )
            {
                // Both schemes are applied to the single control passed in, not to the whole
                // banner.
                ROPColorScheme.PatientBannerWarning.Apply(lbl);
            }
            else
            {
                ROPColorScheme.PatientBannerDisabled.Apply(lbl);
            }
        }
        #endregion // METHODS

        //=============================================================================================#

        #region DISPOSE

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the components container is released here; the child labels and scoreCtrl1 are
            // disposed by the base Control as members of Controls.
            if ( disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion // DISPOSE
        //=============================================================================================#
        #region FORM_CONTROLS

        private void InitializeComponent()
        {
            lbl_ga = new System.Windows.Forms.Label();
            lbl_wsr_zone = new System.Windows.Forms.Label();
            lbl_wsr_stage = new System.Windows.Forms.Label();
            lbl_last_ex_days = new System.Windows.Forms.Label();
            lbl_pred = new System.Windows.Forms.Label();
            lbl_bw = new System.Windows.Forms.Label();
            lbl_age = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            lbl_pma = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            label50 = new System.Windows.Forms.Label();
            label51 = new System.Windows.Forms.Label();
            lbl_pnr = new System.Windows.Forms.Label();
            lbl_fullname = new System.Windows.Forms.Label();


            label1 = new System.Windows.Forms.Label();
            lbl_next_exam_days = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lbl_note = new System.Windows.Forms.Label();
            scoreCtrl1 = new ScoreCtrl();
            lbl_IVH = new System.Windows.Forms.Label();
            lbl_IVH_stage = new System.Windows.Forms.Label();
            lbl_NEC = new System.Windows.Forms.Label();
            lbl_sepsis = new System.Windows.Forms.Label();
            lbl_no_breatsmilk = new System.Windows.Forms.Label();


            SuspendLayout();

            lbl_ga.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_ga.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_ga.ForeColor = System.Drawing.SystemColors.Window;
            lbl_ga.Location = new System.Drawing.Point(658, 5);
            lbl_ga.Name = "lbl_ga";
            lbl_ga.Size = new System.Drawing.Size(87, 25);
            lbl_ga.TabIndex = 4;
            lbl_ga.Text = "28 + 3";
            lbl_ga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lbl_wsr_zone
            lbl_wsr_zone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_wsr_zone.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_wsr_zone.ForeColor = System.Drawing.SystemColors.Window;
            lbl_wsr_zone.Location = new System.Drawing.Point(1109, 32);
            lbl_wsr_zone.Name = "lbl_wsr_zone";
            lbl_wsr_zone.Size = new System.Drawing.Size(40, 25);
            lbl_wsr_zone.TabIndex = 23;
            lbl_wsr_zone.Text = "II";
            lbl_wsr_zone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_wsr_stage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_wsr_stage.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_wsr_stage.ForeColor = System.Drawing.SystemColors.Window;
            lbl_wsr_stage.Location = new System.Drawing.Point(1109, 7);
            lbl_wsr_stage.Name = "lbl_wsr_stage";
            lbl_wsr_stage.Size = new System.Drawing.Size(40, 25);
            lbl_wsr_stage.TabIndex = 22;
            lbl_wsr_stage.Text = "3";
            lbl_wsr_stage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_last_ex_days.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_last_ex_days.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_last_ex_days.ForeColor = System.Drawing.SystemColors.Window;
            lbl_last_ex_days.Location = new System.Drawing.Point(903, 30);
            lbl_last_ex_days.Name = "lbl_last_ex_days";
            lbl_last_ex_days.Size = new System.Drawing.Size(64, 25);
            lbl_last_ex_days.TabIndex = 21;
            lbl_last_ex_days.Text = "10";
            lbl_last_ex_days.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_pred.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_pred.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_pred.ForeColor = System.Drawing.SystemColors.Window;
            lbl_pred.Location = new System.Drawing.Point(1109, 56);
            lbl_pred.Name = "lbl_pred";
            lbl_pred.Size = new System.Drawing.Size(40, 25);
            lbl_pred.TabIndex = 20;
            lbl_pred.Text = "23";
            lbl_pred.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_bw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_bw.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_bw.ForeColor = System.Drawing.SystemColors.Window;
            lbl_bw.Location = new System.Drawing.Point(903, 5);
            lbl_bw.Name = "lbl_bw";
            lbl_bw.Size = new System.Drawing.Size(64, 25);
            lbl_bw.TabIndex = 19;
            lbl_bw.Text = "2456";
            lbl_bw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbl_age.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_age.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_age.ForeColor = System.Drawing.SystemColors.Window;
            lbl_age.Location = new System.Drawing.Point(658, 30);
            lbl_age.Name = "lbl_age";
            lbl_age.Size = new System.Drawing.Size(87, 25);
            lbl_age.TabIndex = 18;
            lbl_age.Text = "04 + 2";
            lbl_age.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label41.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label41.ForeColor = System.Drawing.SystemColors.ControlLight;
            label41.Location = new System.Drawing.Point(1060, 35);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(46, 20);
            label41.TabIndex = 17;
            label41.Text = "Zone";
            label43.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label43.AutoSize = true;
            label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label43.ForeColor = System.Drawing.SystemColors.ControlLight;
            label43.Location = new System.Drawing.Point(1060, 10);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(52, 20);
            label43.TabIndex = 15;
            label43.Text = "Stage";
            label45.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label45.AutoSize = true;
            label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label45.ForeColor = System.Drawing.SystemColors.ControlLight;
            label45.Location = new System.Drawing.Point(776, 35);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(129, 20);
            label45.TabIndex = 13;
            label45.Text = "Last examination";
            label46.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label46.AutoSize = true;
            label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label46.ForeColor = System.Drawing.SystemColors.ControlLight;
            label46.Location = new System.Drawing.Point(1064, 59);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(42, 20);
            label46.TabIndex = 12;
            label46.Text = "Pred";
            label47.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label47.AutoSize = true;
            label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label47.ForeColor = System.Drawing.SystemColors.ControlLight;
            label47.Location = new System.Drawing.Point(813, 10);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(92, 20);
            label47.TabIndex = 11;
            label47.Text = "Birth weight";
            lbl_pma.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_pma.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_pma.ForeColor = System.Drawing.SystemColors.Window;
            lbl_pma.Location = new System.Drawing.Point(658, 54);
            lbl_pma.Name = "lbl_pma";
            lbl_pma.Size = new System.Drawing.Size(87, 25);
            lbl_pma.TabIndex = 10;
            lbl_pma.Text = "32 + 5";
            lbl_pma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label49.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label49.AutoSize = true;
            label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label49.ForeColor = System.Drawing.SystemColors.ControlLight;
            label49.Location = new System.Drawing.Point(620, 35);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(41, 20);
            label49.TabIndex = 9;
            label49.Text = "PNA";
            label50.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label50.AutoSize = true;
            label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label50.ForeColor = System.Drawing.SystemColors.ControlLight;
            label50.Location = new System.Drawing.Point(628, 10);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(33, 20);
            label50.TabIndex = 8;
            label50.Text = "GA";
            label51.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label51.AutoSize = true;
            label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label51.ForeColor = System.Drawing.SystemColors.ControlLight;
            label51.Location = new System.Drawing.Point(618, 59);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(43, 20);
            label51.TabIndex = 7;
            label51.Text = "PMA";
            // Initiera labels
            lbl_pnr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_pnr.AutoSize = true;
            lbl_pnr.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_pnr.ForeColor = System.Drawing.SystemColors.Window;
            lbl_pnr.Location = new System.Drawing.Point(18, 56);
            lbl_pnr.Name = "lbl_pnr";
            lbl_pnr.Size = new System.Drawing.Size(163, 25);
            lbl_pnr.TabIndex = 6;
            lbl_pnr.Text = "20181212-1212";
            lbl_fullname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_fullname.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_fullname.ForeColor = System.Drawing.SystemColors.Window;
            lbl_fullname.Location = new System.Drawing.Point(16, 13);
            lbl_fullname.Name = "lbl_fullname";
            lbl_fullname.Size = new System.Drawing.Size(516, 42);
            lbl_fullname.TabIndex = 24;
            lbl_fullname.Text = "Erik Lund";



            label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.SystemColors.ControlLight;
            label1.Location = new System.Drawing.Point(797, 59);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(108, 20);
            label1.TabIndex = 13;
            label1.Text = "Next activity in";
            lbl_next_exam_days.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_next_exam_days.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_next_exam_days.ForeColor = System.Drawing.SystemColors.Window;
            lbl_next_exam_days.Location = new System.Drawing.Point(903, 54);
            lbl_next_exam_days.Name = "lbl_next_exam_days";
            lbl_next_exam_days.Size = new System.Drawing.Size(64, 25);
            lbl_next_exam_days.TabIndex = 21;
            lbl_next_exam_days.Text = "0";
            lbl_next_exam_days.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = System.Drawing.SystemColors.ControlLight;
            label3.Location = new System.Drawing.Point(968, 35);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(73, 20);
            label3.TabIndex = 13;
            label3.Text = "days ago";
            label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.SystemColors.ControlLight;
            label4.Location = new System.Drawing.Point(968, 59);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(42, 20);
            label4.TabIndex = 13;
            label4.Text = "days";
            label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = System.Drawing.SystemColors.ControlLight;
            label5.Location = new System.Drawing.Point(968, 10);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(45, 20);
            label5.TabIndex = 13;
            label5.Text = "gram";
            label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.SystemColors.ControlLight;
            label2.Location = new System.Drawing.Point(1091, 81);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(58, 13);
            label2.TabIndex = 12;
            label2.Text = "Last exam.";
            lbl_note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_note.AutoSize = true;
            lbl_note.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_note.ForeColor = System.Drawing.Color.FromArgb(0, 120, 148);
            lbl_note.Location = new System.Drawing.Point(206, 61);
            lbl_note.Name = "lbl_note";
            lbl_note.Size = new System.Drawing.Size(43, 20);
            lbl_note.TabIndex = 7;
            lbl_note.Text = "Note";
            // scoreCtrl1
            scoreCtrl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            scoreCtrl1.BackColor = System.Drawing.Color.WhiteSmoke;
            scoreCtrl1.BorderStyle = BorderStyle.FixedSingle;
            scoreCtrl1.Location = new System.Drawing.Point(1173, 10);
            scoreCtrl1.MaximumSize = new System.Drawing.Size(80, 80);
            scoreCtrl1.MinimumSize = new System.Drawing.Size(80, 80);
            scoreCtrl1.Name = "scoreCtrl1";
            scoreCtrl1.Score = -1;
            scoreCtrl1.Size = new System.Drawing.Size(80, 80);
            scoreCtrl1.TabIndex = 26;
            // lbl_IVH
            lbl_IVH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_IVH.AutoSize = true;
            lbl_IVH.BackColor = System.Drawing.Color.Transparent;
            lbl_IVH.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_IVH.ForeColor = System.Drawing.Color.White;
            lbl_IVH.Location = new System.Drawing.Point(397, 58);
            lbl_IVH.Name = "lbl_IVH";
            lbl_IVH.Size = new System.Drawing.Size(40, 20);
            lbl_IVH.TabIndex = 7;
            lbl_IVH.Text = "IVH";
            // lbl_IVH_stage
            lbl_IVH_stage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_IVH_stage.AutoSize = true;
            lbl_IVH_stage.BackColor = System.Drawing.Color.Transparent;
            lbl_IVH_stage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_IVH_stage.ForeColor = System.Drawing.Color.White;
            lbl_IVH_stage.Location = new System.Drawing.Point(433, 58);
            lbl_IVH_stage.Name = "lbl_IVH_stage";
            lbl_IVH_stage.Size = new System.Drawing.Size(19, 20);
            lbl_IVH_stage.TabIndex = 4;
            lbl_IVH_stage.Text = "4";
            lbl_IVH_stage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lbl_NEC
            lbl_NEC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_NEC.AutoSize = true;
            lbl_NEC.BackColor = System.Drawing.Color.FromArgb(0, 120, 148);
            lbl_NEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_NEC.ForeColor = System.Drawing.Color.White;
            lbl_NEC.Location = new System.Drawing.Point(286, 58);
            lbl_NEC.Name = "lbl_NEC";
            lbl_NEC.Size = new System.Drawing.Size(45, 20);
            lbl_NEC.TabIndex = 8;
            lbl_NEC.Text = "NEC";
            // lbl_sepsis
            lbl_sepsis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_sepsis.AutoSize = true;
            lbl_sepsis.BackColor = System.Drawing.Color.Transparent;
            lbl_sepsis.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_sepsis.ForeColor = System.Drawing.Color.White;
            lbl_sepsis.Location = new System.Drawing.Point(334, 58);
            lbl_sepsis.Name = "lbl_sepsis";
            lbl_sepsis.Size = new System.Drawing.Size(63, 20);
            lbl_sepsis.TabIndex = 9;
            lbl_sepsis.Text = "Sepsis";
            // lbl_no_breatsmilk
            lbl_no_breatsmilk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lbl_no_breatsmilk.AutoSize = true;
            lbl_no_breatsmilk.BackColor = System.Drawing.Color.Transparent;
            lbl_no_breatsmilk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_no_breatsmilk.ForeColor = System.Drawing.Color.White;
            lbl_no_breatsmilk.Location = new System.Drawing.Point(459, 58);
            lbl_no_breatsmilk.Name = "lbl_no_breatsmilk";
            lbl_no_breatsmilk.Size = new System.Drawing.Size(118, 20);
            lbl_no_breatsmilk.TabIndex = 9;
            lbl_no_breatsmilk.Text = "No-breastmilk";



            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(0, 120, 148);

            Controls.Add(this.scoreCtrl1);
            Controls.Add(lbl_IVH_stage);
            Controls.Add(lbl_ga);
            Controls.Add(lbl_wsr_zone);
            Controls.Add(lbl_wsr_stage);
            Controls.Add(lbl_next_exam_days);
            Controls.Add(lbl_last_ex_days);
            Controls.Add(lbl_pred);
            Controls.Add(lbl_bw);
            Controls.Add(lbl_age);
            Controls.Add(label41);
            Controls.Add(label43);
            Controls.Add(label1);
            Controls.Add(label4);
            Controls.Add(label5);
            Controls.Add(label3);
            Controls.Add(label45);
            Controls.Add(label2);
            Controls.Add(label46);
            Controls.Add(label47);
            Controls.Add(lbl_pma);
            Controls.Add(lbl_sepsis);  // WARNING
            Controls.Add(lbl_no_breatsmilk);  // WARNING
            Controls.Add(label49);
            Controls.Add( lbl_NEC );
            Controls.Add(label50);
            Controls.Add(lbl_note);
            Controls.Add(lbl_IVH); // WARNING
            Controls.Add(label51);
            Controls.Add(lbl_pnr);
            Controls.Add( lbl_fullname );
            ForeColor = System.Drawing.SystemColors.Window;
            Margin = new System.Windows.Forms.Padding(0);
            Name = "PatientBannerCtrl";
            Size = new System.Drawing.Size(1280, 100);
        

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion // FORM_CONTROLS
    }
}
