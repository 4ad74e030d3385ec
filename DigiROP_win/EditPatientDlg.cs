using System;
using DigiROP.Util;
using HOPE.Interfaces;
using HOPE.Types;
using HOPE.Util;

namespace DigiROP_win
{
    /// <summary>
    /// Edits the master data of BannerDlg.CurrentPatient, which the caller makes current first.
    /// Nothing is written into the patient before Save, so Cancel stores nothing.
    /// </summary>
    public partial class EditPatientDlg : PatientBannerDlg
    {
        public new enum DialogResult { Save, Cancel, Undefined }
        /// <summary>
        /// Stays Undefined if the form closes by any route other than the two buttons.
        /// </summary>
        public DialogResult Result = DialogResult.Undefined;

        protected ZALTANO.CodeSystemComboCtrler m_gender_ctrlr;
        protected ZALTANO.CodeSystemComboCtrler m_location_ctrlr;
        protected ZALTANO.ComboCtrler<Code> m_ivh_ctrlr;
        protected ZALTANO.TextBoxParser m_parser = new ZALTANO.TextBoxParser();

        /// <summary>
        /// edit is true only for a new, unsaved patient; only then can the personal number be
        /// entered.
        /// </summary>
        public EditPatientDlg(bool edit)
        {
            InitializeComponent();
            ClientSize = m_client_size;
            Apply();

            txt_identifier.ReadOnly = !edit;
            m_gender_ctrlr = new ZALTANO.CodeSystemComboCtrler(cmb_gender);
            m_gender_ctrlr.SetItems(UserClient.GenderCodes, "-");
            m_gender_ctrlr.SelectedIndexChangedCallback = item => OnPredictionInputChanged(cmb_gender, EventArgs.Empty);
            m_location_ctrlr = new ZALTANO.CodeSystemComboCtrler(cmb_location);
            m_location_ctrlr.SetItems(UserClient.LocationCodes, "-");
            m_ivh_ctrlr = new ZALTANO.ComboCtrler<Code>(cmb_ivh, new Code[] { IVHStageCode.None, IVHStageCode.Stage_1, IVHStageCode.Stage_2, IVHStageCode.Stage_3, IVHStageCode.Stage_4 }, "-");

            ModelToView();
        }

        protected void ModelToView()
        {
            ROPPatient rop = CurrentPatient;
            Patient p = rop.patient;
            txt_given.Text = p.name?.given;
            txt_family.Text = p.name?.family;
            txt_identifier.Text = p.identifierDisplay ?? p.identifier?.value;
            m_gender_ctrlr.SetSelectedItem(p.gender);
            datePicker_birth.SetValue(p.birthDate?.ToDateTime());
            Age ga = rop.GestationalAge;
            m_parser.SetInt(txt_ga_weeks, ga?.Weeks);
            m_parser.SetInt(txt_ga_days, ga?.Days);
            m_parser.SetInt(txt_bw, rop.BirthWeight);
            lbl_prediction.Text = StringUtil.ToString(rop.Prediction, "-", "0");
            ynCtrl_multiple_birth.Init("Multiple birth", rop.MultipleBirth == null ? YNCode.Undefined : rop.MultipleBirth.Value ? YNCode.Yes : YNCode.No);
            ynCtrl_nec.Init("NEC", rop.NEC ?? YNCode.Undefined);
            ynCtrl_sepsis.Init("Sepsis", rop.Sepsis ?? YNCode.Undefined);
            ynCtrl_no_breastmilk.Init("No breast milk", rop.NoBreastmilk ?? YNCode.Undefined);
            m_ivh_ctrlr.SetSelectedItem(rop.IVH);
            m_location_ctrlr.SetSelectedItem(rop.LocationCode);
            cb_home_care.Checked = rop.HomeCare;
            cb_active.Checked = p.active;
        }

        /// <summary>
        /// Reads gestational age and birth weight; an empty field gives null. Returns false, and
        /// lists the fields, when one does not parse or is out of range.
        /// </summary>
        protected bool ReadNumbers(out Age ga, out int? bw)
        {
            m_parser.Reset();
            int weeks = m_parser.ToInt(txt_ga_weeks, 20, 45, -1, "gestational age (weeks)");
            int days = m_parser.ToInt(txt_ga_days, 0, 6, 0, "gestational age (days)");
            int grams = m_parser.ToInt(txt_bw, 100, 9999, -1, "birth weight");
            ga = weeks < 0 ? null : new Age(weeks, days);
            bw = grams < 0 ? (int?)null : grams;

            lbl_warnings.Text = "";
            foreach (var w in m_parser.Warnings)
                lbl_warnings.Text += (w.Type == ZALTANO.TextBoxParser.ParseWarningEnum.OUT_OF_RANGE ? "Out of range: " : "Not a number: ") + w.FieldName + "\n";
            return !m_parser.HasWarnings;
        }

        /// <summary>
        /// The server computes it only when birth weight, gender and gestational age are all
        /// given; otherwise it is null.
        /// </summary>
        protected int? CalcPrediction(Age ga, int? bw)
        {
            double? prediction = UserClient.CalcPrediction(bw, m_gender_ctrlr.SelectedCode(), ga);
            return prediction == null ? (int?)null : (int)Math.Round(prediction.Value);
        }

        /// <summary>
        /// Returns null when the number is accepted, otherwise the reason shown to the user.
        /// </summary>
        protected static string IdentifierError(ValidateIdentifierResult r)
        {
            if (r.minor == ValidateIdentifierResult.EmptyIdentifier) return "Enter the personal number";
            if (r.minor == ValidateIdentifierResult.UnknownFormat) return "Unknown format of the personal number";
            if (r.minor == ValidateIdentifierResult.NotUniqueIdentifier) return "Another patient already has this personal number";
            if (r.IsError) return r.description;
            return null;
        }

        /// <summary>
        /// Returns false, with nothing written into the patient, when a number is refused or the
        /// server refuses the personal number.
        /// </summary>
        protected bool ViewToModel()
        {
            lbl_identifier_error.Text = "";
            if (!ReadNumbers(out Age ga, out int? bw)) return false;

            Identifier entered = new Identifier(txt_identifier.Text.Trim());
            ValidateIdentifierResult validation = null;
            if (!txt_identifier.ReadOnly)
            {
                validation = UserClient.ValidateIdentifier(entered);
                lbl_identifier_error.Text = IdentifierError(validation) ?? "";
                if (lbl_identifier_error.Text != "") return false;
            }
            int? prediction = CalcPrediction(ga, bw);

            ROPPatient rop = CurrentPatient;
            Patient p = rop.patient;
            if (validation != null)
            {
                // The server returns the number normalised and in display form.
                p.identifier = validation.identifier ?? entered;
                p.identifierDisplay = validation.identifierDisplay ?? entered.value;
            }
            p.name = new HumanName(txt_family.Text.Trim(), txt_given.Text.Trim());
            p.gender = m_gender_ctrlr.SelectedCode();
            DateTime? birth = datePicker_birth.GetValue();
            p.birthDate = birth == null ? null : Date.ToDate(birth.Value);
            // The GestationalAge setter needs a value, so an emptied field removes the stored one here.
            if (ga != null) rop.GestationalAge = ga;
            else p.SetExtension(ROPPatient.GestationalAgeField, null);
            rop.BirthWeight = bw;
            rop.Prediction = prediction;
            Code multiple = ynCtrl_multiple_birth.Value;
            rop.MultipleBirth = multiple == YNCode.Yes ? true : multiple == YNCode.No ? false : (bool?)null;
            rop.NEC = ynCtrl_nec.Value;
            rop.Sepsis = ynCtrl_sepsis.Value;
            rop.NoBreastmilk = ynCtrl_no_breastmilk.Value;
            rop.IVH = m_ivh_ctrlr.SelectedItem();
            rop.LocationCode = m_location_ctrlr.SelectedCode();
            rop.HomeCare = cb_home_care.Checked;
            p.active = cb_active.Checked;
            return true;
        }

        #region Event handling

        /// <summary>
        /// Shows the prediction for the values now in the view; it is stored only on Save.
        /// </summary>
        private void OnPredictionInputChanged(object sender, EventArgs e)
        {
            try
            {
                lbl_prediction.Text = ReadNumbers(out Age ga, out int? bw) ? StringUtil.ToString(CalcPrediction(ga, bw), "-", "0") : "-";
            }
            catch (Exception ex)
            {
                AttentionDlg.Show(ex);
            }
        }

        private void but_cancel_Click(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }

        private void but_save_exit_Click(object sender, EventArgs e)
        {
            try
            {
                if (ViewToModel())
                {
                    UserClient.SaveCurrentPatient();
                    Result = DialogResult.Save;
                    Close();
                }
            }
            catch (Exception ex)
            {
                AttentionDlg.Show(ex);
            }
        }
        #endregion
    }
}
