/*
 * An editor for a treatment Observation, with right-eye and left-eye panels and an
 * observation-time control. A companion ScreeningDlg works on the same Observation and opens first
 * on Load. ShowScreeningDlg writes the view into the model before showing it and reloads the view
 * afterwards. On save, ViewToModel merges the codes from both eyes and from screening into the
 * diagnosis list, then sets the time and the author. Result tells the caller how the form closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HOPE.Types;
using DigiROP_win.Ctrl;

using static HOPE.Util.StringUtil;

namespace DigiROP_win
{
    public partial class TreatmentProtocolDlg : PatientBannerDlg
    {
        public Observation Obj { get; protected set; } = null;

        /// <summary>
        /// The names shadow the WinForms DialogResult within this class, and Remove is set only
        /// when the screening dialog reports Remove.
        /// </summary>
        public enum DialogResult
        {
            Save,
            Remove,
            Cancel,
            Undefined
        }
        
        public DialogResult Result = DialogResult.Undefined;

        Button but_save_exit;
        Button but_cancel;
        ObservationTimeCtrl observationTimeCtrl1;
        SingleEyeTreatmentProtocolCtrl RightEyeCtrl;
        SingleEyeTreatmentProtocolCtrl LeftEyeCtrl;
        Button but_to_screening;

        protected ScreeningDlg m_screeningDlg = null;

        public TreatmentProtocolDlg(Observation treatment)
        {
            this.Obj = treatment;

            InitializeComponent();

            // This dialog shares the same Observation, so edits from either dialog land on one
            // object, and it is disposed along with this form.
            m_screeningDlg = new ScreeningDlg(this.Obj, ScreeningDlg.DlgMode.Treatment);

            ClientSize = m_client_size;
            Apply();

            this.patientBannerCtrl1.Init(BannerDlg.CurrentPatient);

            this.RightEyeCtrl.Init("RIGHT EYE", this.Obj, HOPE.Types.SideEnum.Right, ROPColors.RightEye, 
                                    BannerDlg.UserClient.TreatmentCodes(HOPE.Types.SideEnum.Right));
            this.LeftEyeCtrl.Init("LEFT EYE", this.Obj, HOPE.Types.SideEnum.Left, ROPColors.LeftEye, 
                                    BannerDlg.UserClient.TreatmentCodes(HOPE.Types.SideEnum.Left));

            ModelToView();
        }
        
        /// <summary>
        /// Each eye control first commits its own fields, then the combined code list replaces the
        /// Observation's diagnosis list.
        /// </summary>
        private void ViewToModel()
        {
            if (Obj != null)
            {
                RightEyeCtrl.ViewToModel();
                LeftEyeCtrl.ViewToModel();

                // The order is right-eye codes, then left-eye codes, then the screening dialog's
                // diagnose codes.
                List<Code> lst = RightEyeCtrl.TreatmentCodes;
                lst.AddRange(LeftEyeCtrl.TreatmentCodes);
                lst.AddRange(m_screeningDlg.DiagnoseCodes);

                ObservationSuppl.SetDiagnosisList(Obj, lst);

                // If the time control has no value, the existing effective time is kept.
                if (observationTimeCtrl1.HasValue)
                    Obj.effective = observationTimeCtrl1.Time.Value;
            }
        }
        /// <summary>
        /// Turns an empty text box into null, so a blank field counts as no value.
        /// </summary>
        protected string GetString(TextBoxBase tb)
        {
            string text = tb.Text;
            return string.IsNullOrEmpty(text) ? null : text;
        }

        private void ModelToView()
        {
            if (Obj != null)
            {
                RightEyeCtrl.ModelToView();
                LeftEyeCtrl.ModelToView();

                observationTimeCtrl1.Time = Obj.effective;
            }
        }

        private void but_save_exit_Click(object sender, EventArgs e)
        {
            // The model is written before Result is set and the form closes.
            but_save_Click(sender, e);
            Result = DialogResult.Save;
            Close();
        }

        private void but_save_Click(object sender, EventArgs e)
        {
            ViewToModel();

            // The current user is recorded as author on every save.
            Obj.author = BannerDlg.UserClient.UserRef;
        }

        private void but_cancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }

        private void but_to_screening_Click(object sender, EventArgs e)
        {
            ShowScreeningDlg();
        }

        /// <summary>
        /// The view is committed first so the screening dialog sees the latest edits on the shared
        /// Observation.
        /// </summary>
        protected void ShowScreeningDlg()
        {
            ViewToModel();

            m_screeningDlg.ShowDialog(this);

            // A Remove in the screening dialog closes this form too. Close does not return early,
            // so ModelToView below still runs.
            if (m_screeningDlg.Result == ScreeningDlg.DialogResult.Remove)
            {
                Result = DialogResult.Remove;
                Close();
            }

            ModelToView();
        }

        private void TreatmentProtocolDlg_Load(object sender, EventArgs e)
        {
            // Because this runs on Load, the screening dialog opens over this form each time it
            // loads.
            ShowScreeningDlg();
        }
    }
}
