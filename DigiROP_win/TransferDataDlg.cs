/*
 * Shows which source and destination clients are involved and, when the transfer button is
 * pressed, copies records from the source client to the destination client. The constructor must
 * build the controls, set the size, store both clients and then fill the labels, in that order.
 * The click handler searches the source, copies each result to the destination in turn, and writes
 * the outcome to lbl_status. While the copy runs it shows a wait cursor and always puts the
 * previous cursor back.
 */
using System;
using System.Windows.Forms;
using DigiROP.Util;
using HOPE.Interfaces;

namespace DigiROP_win
{
    /// <summary>
    /// Copies the planned patient records from the local (tablet) client to the server client and
    /// reports progress in the status label.
    /// </summary>
    public class TransferDataDlg : BannerDlg
    {
        /// <summary>
        /// Receives every copied record. Its SourceName and Account fill lbl_server.
        /// </summary>
        DigiROPClient m_dst_client;
        /// <summary>
        /// Searched for the records to copy. Its SourceName and Account fill lbl_local.
        /// </summary>
        DigiROPClient m_src_client;
        private Button but_transfer;
        private System.Windows.Forms.Button but_close;
        private System.Windows.Forms.Label lbl_local_caption;
        private System.Windows.Forms.Label lbl_server_caption;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_local;
        private System.Windows.Forms.Label lbl_server;
        private System.Windows.Forms.Label lbl_status;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TransferDataDlg(DigiROPClient dst_client, DigiROPClient src_client)
        {
            InitializeComponent();

            // Set after InitializeComponent so it replaces the designer's 1280x800 client size.
            ClientSize = m_client_size;
            Apply();
            m_dst_client = dst_client;
            m_src_client = src_client;
            // Both clients must be assigned and non-null before this call, because it reads their
            // names and accounts.
            ModelToView();
        }
        /// <summary>
        /// Builds each label as the name followed by the account in parentheses. For example, a
        /// SourceName of "Tablet" and an Account of "user1" give "Tablet (user1)".
        /// </summary>
        protected void ModelToView()
        {
            lbl_server.Text = m_dst_client.SourceName + " (" + m_dst_client.Account + ")";
            lbl_local.Text = m_src_client.SourceName + " (" + m_src_client.Account + ")";
        }

        private void but_transfer_Click(object sender, EventArgs e)
        {
            // The previous cursor is restored in finally, so the wait cursor never stays on after
            // an error.
            var prev_cursor = Cursor;
            try
            {
                Cursor = Cursors.WaitCursor;

                lbl_status.Text = "Import in progress";
                // Only records with Planned register status are copied.
                var loc_patients = m_src_client.Search(null, PatientRegisterStatus.Planned, false, null, 1000);
                // Records are copied one at a time. If a copy throws, the earlier copies stay on
                // the server and the later ones are skipped. This loop undoes nothing.
                foreach (var patient in loc_patients)
                {
                    // Runs synchronously inside the click handler, so the form stays busy until
                    // every copy has returned or one has thrown.
                    m_dst_client.CopyROPPatient(patient.Obj);
                }
                // An empty search result also ends here and reports the transfer as complete.
                lbl_status.Text = "Transfer complete. Press Close to continue";
            }
            catch (Exception ex)
            {
                // Replaces the in-progress text so that a failure is not left looking like a
                // running or finished transfer. The exception itself is then shown to the user.
                lbl_status.Text = "Error reported. Transfer not complete. Press Close to continue";
                AttentionDlg.Show(ex);
            }
            finally
            {
                Cursor = prev_cursor;
            }
        }
        #region Event handling
        /// <summary>
        /// Wired to but_close's Click in InitializeComponent, despite its name. It only closes the
        /// form.
        /// </summary>
        private void but_cancel_Click(object sender, System.EventArgs e)
        {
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
            but_transfer = new Button();
            but_close = new System.Windows.Forms.Button();
            lbl_local_caption = new System.Windows.Forms.Label();
            lbl_server_caption = new System.Windows.Forms.Label();
            lbl_title = new System.Windows.Forms.Label();
            lbl_local = new System.Windows.Forms.Label();
            lbl_server = new System.Windows.Forms.Label();
            lbl_status = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // but_back1
            // 
            but_back1.FlatAppearance.BorderSize = 2;
            // 
            // but_kb
            // 
            but_kb.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_print_screen
            // 
            but_print_screen.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_help
            // 
            but_help.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_transfer
            // 
            but_transfer.BackColor = System.Drawing.Color.FromArgb(0, 120, 148);
            but_transfer.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            but_transfer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            but_transfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            but_transfer.ForeColor = System.Drawing.SystemColors.Window;
            but_transfer.Location = new System.Drawing.Point(399, 420);
            but_transfer.Name = "but_transfer";
            but_transfer.Size = new System.Drawing.Size(562, 50);
            but_transfer.TabIndex = 12;
            but_transfer.Text = "Start transfer";
            but_transfer.UseVisualStyleBackColor = false;
            but_transfer.Click += but_transfer_Click;
            // 
            // but_close
            // 
            but_close.BackColor = System.Drawing.SystemColors.ControlDark;
            but_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            but_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            but_close.ForeColor = System.Drawing.SystemColors.Window;
            but_close.Location = new System.Drawing.Point(1158, 727);
            but_close.Name = "but_close";
            but_close.Size = new System.Drawing.Size(82, 50);
            but_close.TabIndex = 13;
            but_close.Text = "Close";
            but_close.UseVisualStyleBackColor = false;
            but_close.Click += but_cancel_Click;
            // 
            // lbl_local_caption
            // 
            lbl_local_caption.AutoSize = true;
            lbl_local_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_local_caption.Location = new System.Drawing.Point(395, 286);
            lbl_local_caption.Name = "lbl_local_caption";
            lbl_local_caption.Size = new System.Drawing.Size(122, 24);
            lbl_local_caption.TabIndex = 14;
            lbl_local_caption.Text = "Local storage";
            // 
            // lbl_server_caption
            // 
            lbl_server_caption.AutoSize = true;
            lbl_server_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_server_caption.Location = new System.Drawing.Point(395, 329);
            lbl_server_caption.Name = "lbl_server_caption";
            lbl_server_caption.Size = new System.Drawing.Size(132, 24);
            lbl_server_caption.TabIndex = 14;
            lbl_server_caption.Text = "Server storage";
            // 
            // lbl_title
            // 
            lbl_title.AutoSize = true;
            lbl_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            lbl_title.Location = new System.Drawing.Point(317, 136);
            lbl_title.Name = "lbl_title";
            lbl_title.Size = new System.Drawing.Size(640, 29);
            lbl_title.TabIndex = 14;
            lbl_title.Text = "Transfer data from local computer (tablet) to server storage";
            // 
            // lbl_local
            // 
            lbl_local.AutoSize = true;
            lbl_local.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_local.Location = new System.Drawing.Point(559, 286);
            lbl_local.Name = "lbl_local";
            lbl_local.Size = new System.Drawing.Size(134, 24);
            lbl_local.TabIndex = 14;
            lbl_local.Text = "(Local storage)";
            // 
            // lbl_server
            // 
            lbl_server.AutoSize = true;
            lbl_server.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_server.Location = new System.Drawing.Point(559, 329);
            lbl_server.Name = "lbl_server";
            lbl_server.Size = new System.Drawing.Size(144, 24);
            lbl_server.TabIndex = 14;
            lbl_server.Text = "(Server storage)";
            // 
            // lbl_status
            // 
            lbl_status.AutoSize = true;
            lbl_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_status.Location = new System.Drawing.Point(395, 517);
            lbl_status.Name = "lbl_status";
            lbl_status.Size = new System.Drawing.Size(60, 24);
            lbl_status.TabIndex = 14;
            lbl_status.Text = "Status";
            // 
            // TransferDataDlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1280, 800);
            Controls.Add(lbl_status);
            Controls.Add(lbl_server);
            Controls.Add(lbl_server_caption);
            Controls.Add(lbl_title);
            Controls.Add(lbl_local);
            Controls.Add(lbl_local_caption);
            Controls.Add(but_transfer);
            Controls.Add(but_close);
            Name = "TransferDataDlg";
            Text = "TransferDataDlg";
            Controls.SetChildIndex(but_close, 0);
            Controls.SetChildIndex(but_transfer, 0);
            Controls.SetChildIndex(lbl_local_caption, 0);
            Controls.SetChildIndex(lbl_local, 0);
            Controls.SetChildIndex(lbl_title, 0);
            Controls.SetChildIndex(lbl_server_caption, 0);
            Controls.SetChildIndex(lbl_server, 0);
            Controls.SetChildIndex(lbl_status, 0);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
