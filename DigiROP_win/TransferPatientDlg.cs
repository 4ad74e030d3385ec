/*
 * A dialog for choosing whether the current patient is admitted to a location, transferred to
 * another location or discharged. The constructor first requires CurrentPatient. It then builds
 * the controls and decides from the patient's location code which of the three choice buttons are
 * enabled. It groups those buttons in a ButtonValueMgr and binds a location controller to the
 * combo box that fits the patient's state. Clicking a choice button re-runs ModelToView, which
 * shows or enables the combo boxes to match the selection. Save and Cancel set Result and then
 * close the form, so a caller reads Result after the form has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HOPE.Interfaces;
using HOPE.Util;

namespace DigiROP_win
{
    /// <summary>
    /// A patient without a location can only be admitted. A patient with a location can be
    /// transferred or discharged.
    /// </summary>
    [Obsolete("Done by checkbox")]
    public class TransferPatientDlg : PatientBannerDlg
    {
        /// <summary>
        /// This nested enum hides System.Windows.Forms.DialogResult inside the class, so it is
        /// written out in full where it is used.
        /// </summary>
        public enum DialogResult
        {
            /// <summary>
            /// Set by but_save_exit_Click.
            /// </summary>
            Save,
            /// <summary>
            /// Set by but_cancel_Click.
            /// </summary>
            Cancel,
            Undefined
        }
        /// <summary>
        /// Stays Undefined if the form is closed without pressing Cancel or Save and exit.
        /// </summary>
        public TransferPatientDlg.DialogResult Result = TransferPatientDlg.DialogResult.Undefined;
        /// <summary>
        /// Wraps whichever location combo box the constructor picks. The save handler reads the
        /// chosen location through it.
        /// </summary>
        protected ZALTANO.CodeSystemComboCtrler m_location_ctrlr;
        /// <summary>
        /// Replaced in the constructor once panel1 exists.
        /// </summary>
        protected ButtonValueMgr<HOPE.Types.Code> m_button_mgr = new ButtonValueMgr<HOPE.Types.Code>(null);
        /// <summary>
        /// These three instances are the values registered with m_button_mgr and compared against
        /// its Selected property.
        /// </summary>
        protected HOPE.Types.Code Admitt = new HOPE.Types.Code("Admitt");
        protected HOPE.Types.Code Transfer = new HOPE.Types.Code("Transfer");
        protected HOPE.Types.Code Discharge = new HOPE.Types.Code("Discharge");
        private System.Windows.Forms.ComboBox cmb_admitt_location;
        private System.Windows.Forms.Label lbl_current_location_caption;
        private System.Windows.Forms.Label lbl_admitt;
        private System.Windows.Forms.Label lbl_current_location;
        private System.Windows.Forms.Button but_save_exit;
        private System.Windows.Forms.Button but_cancel;
        private System.Windows.Forms.Button but_transfer;
        private System.Windows.Forms.Button but_discharge;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button but_admitt;
        private System.Windows.Forms.ComboBox cmb_transfer_location;
        private System.Windows.Forms.Label lbl_transfer;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TransferPatientDlg()
        {
            // CurrentPatient must be set before construction. It is checked before any controls
            // are built.
            Contract.Require(CurrentPatient != null, "");

            InitializeComponent();

            Apply();

            // An empty LocationCode enables only Admitt and shows its combo box. Any other code
            // enables Transfer and Discharge and shows the transfer combo box instead.
            bool have_location_code = !HOPE.Types.Code.IsEmpty(CurrentPatient.LocationCode);
            but_admitt.Enabled = !have_location_code;
            cmb_admitt_location.Visible = !have_location_code;
            lbl_admitt.Visible = !have_location_code;
            but_transfer.Enabled = have_location_code;
            cmb_transfer_location.Visible = have_location_code;
            lbl_transfer.Visible = have_location_code;
            but_discharge.Enabled = have_location_code;
            // Must come after InitializeComponent, which creates panel1 and the three buttons.
            m_button_mgr = new ButtonValueMgr<HOPE.Types.Code>(panel1);
            m_button_mgr.Add(but_admitt, Admitt, null, null);
            m_button_mgr.Add(but_transfer, Transfer, null, null);
            m_button_mgr.Add(but_discharge, Discharge, null, null);
            m_button_mgr.Click += Buttons_Click;
            // The controller is bound to the combo that matches the patient's state, so
            // SelectedCode reads the location from that combo.
            if (have_location_code)
            {
                m_location_ctrlr = new ZALTANO.CodeSystemComboCtrler(cmb_transfer_location);
                // Shows a blank label if no location is found for the patient.
                lbl_current_location.Text = UserClient.PatientLocation(CurrentPatient)?.text;
                // Preselecting Transfer starts the group on one of the buttons that is enabled in
                // this branch.
                m_button_mgr.Selected = Transfer;
            }
            else
            {
                m_location_ctrlr = new ZALTANO.CodeSystemComboCtrler(cmb_admitt_location);
                lbl_current_location.Text = "Not defined";
                // Admitt is the only enabled choice in this branch, so it is preselected.
                m_button_mgr.Selected = Admitt;
            }

            // If UserClient is null, the list of location codes passed here is null as well.
            m_location_ctrlr.SetItems(UserClient?.LocationCodes, null);
            // Applies the initial selection. For example, with Transfer selected,
            // cmb_admitt_location is disabled and cmb_transfer_location stays visible.
            ModelToView();
        }

        /// <summary>
        /// Recomputes combo state from Selected on every call. cmb_admitt_location is enabled only
        /// for Admitt, and cmb_transfer_location is visible only for Transfer. With Discharge
        /// selected, the admit combo is disabled and the transfer combo is hidden.
        /// </summary>
        protected void ModelToView()
        {
            cmb_admitt_location.Enabled = m_button_mgr.Selected == Admitt;
            cmb_transfer_location.Visible = m_button_mgr.Selected == Transfer;
        }
        #region Event handling

        /// <summary>
        /// A button click only resynchronises which combo is enabled or visible.
        /// </summary>
        private void Buttons_Click(object sender, System.EventArgs e)
        {
            ModelToView();
        }

        private void but_cancel_Click(object sender, System.EventArgs e)
        {
            // Result is set before Close, so code that reads it after the form closes sees Cancel.
            Result = TransferPatientDlg.DialogResult.Cancel;
            Close();
        }

        private void but_save_exit_Click(object sender, System.EventArgs e)
        {
            if (m_button_mgr.Selected == Admitt || m_button_mgr.Selected == Transfer)
            {
                var location_code = m_location_ctrlr.SelectedCode();
            }
            else if (m_button_mgr.Selected == Discharge)
            {
            }

            // Save is reported for every selection, including Discharge.
            Result = TransferPatientDlg.DialogResult.Save;
            Close();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer adds container-owned components, so the check
            // avoids calling Dispose on null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmb_admitt_location = new System.Windows.Forms.ComboBox();
            lbl_current_location_caption = new System.Windows.Forms.Label();
            lbl_admitt = new System.Windows.Forms.Label();
            lbl_current_location = new System.Windows.Forms.Label();
            but_save_exit = new System.Windows.Forms.Button();
            but_cancel = new System.Windows.Forms.Button();
            but_transfer = new System.Windows.Forms.Button();
            but_discharge = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            but_admitt = new System.Windows.Forms.Button();
            cmb_transfer_location = new System.Windows.Forms.ComboBox();
            lbl_transfer = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // but_transfer
            // 
            but_transfer.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_kb
            // 
            but_kb.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_print_screen
            // 
            but_print_screen.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // cmb_admitt_location
            // 
            cmb_admitt_location.BackColor = System.Drawing.SystemColors.Window;
            cmb_admitt_location.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmb_admitt_location.ForeColor = System.Drawing.SystemColors.WindowText;
            cmb_admitt_location.FormattingEnabled = true;
            cmb_admitt_location.Location = new System.Drawing.Point(189, 93);
            cmb_admitt_location.Name = "cmb_admitt_location";
            cmb_admitt_location.Size = new System.Drawing.Size(238, 32);
            cmb_admitt_location.TabIndex = 8;
            cmb_admitt_location.Text = "Näl";
            // 
            // lbl_current_location_caption
            // 
            lbl_current_location_caption.AutoSize = true;
            lbl_current_location_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_current_location_caption.Location = new System.Drawing.Point(17, 13);
            lbl_current_location_caption.Name = "lbl_current_location_caption";
            lbl_current_location_caption.Size = new System.Drawing.Size(147, 24);
            lbl_current_location_caption.TabIndex = 9;
            lbl_current_location_caption.Text = "Current location:";
            // 
            // lbl_admitt
            // 
            lbl_admitt.AutoSize = true;
            lbl_admitt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_admitt.Location = new System.Drawing.Point(185, 66);
            lbl_admitt.Name = "lbl_admitt";
            lbl_admitt.Size = new System.Drawing.Size(97, 24);
            lbl_admitt.TabIndex = 9;
            lbl_admitt.Text = "At location";
            // 
            // lbl_current_location
            // 
            lbl_current_location.AutoSize = true;
            lbl_current_location.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_current_location.Location = new System.Drawing.Point(185, 13);
            lbl_current_location.Name = "lbl_current_location";
            lbl_current_location.Size = new System.Drawing.Size(154, 24);
            lbl_current_location.TabIndex = 9;
            lbl_current_location.Text = "(Current location)";
            // 
            // but_save_exit
            // 
            but_save_exit.BackColor = System.Drawing.Color.FromArgb(0, 120, 148);
            but_save_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            but_save_exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            but_save_exit.ForeColor = System.Drawing.SystemColors.Window;
            but_save_exit.Location = new System.Drawing.Point(1121, 716);
            but_save_exit.Name = "but_save_exit";
            but_save_exit.Size = new System.Drawing.Size(125, 50);
            but_save_exit.TabIndex = 10;
            but_save_exit.Text = "Save and exit";
            but_save_exit.UseVisualStyleBackColor = false;
            but_save_exit.Click += but_save_exit_Click;
            // 
            // but_cancel
            // 
            but_cancel.BackColor = System.Drawing.SystemColors.ControlDark;
            but_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            but_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            but_cancel.ForeColor = System.Drawing.SystemColors.Window;
            but_cancel.Location = new System.Drawing.Point(1018, 716);
            but_cancel.Name = "but_cancel";
            but_cancel.Size = new System.Drawing.Size(82, 50);
            but_cancel.TabIndex = 11;
            but_cancel.Text = "Cancel";
            but_cancel.UseVisualStyleBackColor = false;
            but_cancel.Click += but_cancel_Click;
            // 
            // but_transfer
            // 
            but_transfer.BackColor = System.Drawing.Color.White;
            but_transfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            but_transfer.Location = new System.Drawing.Point(21, 160);
            but_transfer.Name = "but_transfer";
            but_transfer.Size = new System.Drawing.Size(109, 50);
            but_transfer.TabIndex = 16;
            but_transfer.Text = "Transfer";
            but_transfer.UseVisualStyleBackColor = false;
            // 
            // but_discharge
            // 
            but_discharge.BackColor = System.Drawing.SystemColors.Window;
            but_discharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            but_discharge.Location = new System.Drawing.Point(21, 253);
            but_discharge.Name = "but_discharge";
            but_discharge.Size = new System.Drawing.Size(109, 50);
            but_discharge.TabIndex = 16;
            but_discharge.Text = "Discharge";
            but_discharge.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(but_discharge);
            panel1.Controls.Add(but_admitt);
            panel1.Controls.Add(but_transfer);
            panel1.Controls.Add(cmb_transfer_location);
            panel1.Controls.Add(lbl_transfer);
            panel1.Controls.Add(cmb_admitt_location);
            panel1.Controls.Add(lbl_admitt);
            panel1.Controls.Add(lbl_current_location_caption);
            panel1.Controls.Add(lbl_current_location);
            panel1.ForeColor = System.Drawing.Color.FromArgb(0, 120, 148);
            panel1.Location = new System.Drawing.Point(382, 296);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(468, 352);
            panel1.TabIndex = 17;
            // 
            // but_admitt
            // 
            but_admitt.BackColor = System.Drawing.Color.WhiteSmoke;
            but_admitt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            but_admitt.ForeColor = System.Drawing.Color.Silver;
            but_admitt.Location = new System.Drawing.Point(21, 75);
            but_admitt.Name = "but_admitt";
            but_admitt.Size = new System.Drawing.Size(109, 50);
            but_admitt.TabIndex = 16;
            but_admitt.Text = "Admitt";
            but_admitt.UseVisualStyleBackColor = false;
            // 
            // cmb_transfer_location
            // 
            cmb_transfer_location.BackColor = System.Drawing.SystemColors.Window;
            cmb_transfer_location.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmb_transfer_location.ForeColor = System.Drawing.SystemColors.WindowText;
            cmb_transfer_location.FormattingEnabled = true;
            cmb_transfer_location.Location = new System.Drawing.Point(189, 178);
            cmb_transfer_location.Name = "cmb_transfer_location";
            cmb_transfer_location.Size = new System.Drawing.Size(238, 32);
            cmb_transfer_location.TabIndex = 8;
            cmb_transfer_location.Text = "Näl";
            // 
            // lbl_transfer
            // 
            lbl_transfer.AutoSize = true;
            lbl_transfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_transfer.Location = new System.Drawing.Point(185, 151);
            lbl_transfer.Name = "lbl_transfer";
            lbl_transfer.Size = new System.Drawing.Size(103, 24);
            lbl_transfer.TabIndex = 9;
            lbl_transfer.Text = "To location";
            //
            // TransferPatientDlg
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1280, 800);
            Controls.Add(panel1);
            Controls.Add(but_save_exit);
            Controls.Add(but_cancel);
            Name = "TransferPatientDlg";
            Text = "Transfer / admitt to location";
            Controls.SetChildIndex(patientBannerCtrl1, 0);
            Controls.SetChildIndex(but_cancel, 0);
            Controls.SetChildIndex(but_save_exit, 0);
            Controls.SetChildIndex(panel1, 0);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
