namespace DigiROP_win.Ctrl
{
    partial class SingleEyeProtocolCtrl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleEyeProtocolCtrl));
            this.lbl_title = new System.Windows.Forms.Label();
            this.option_Ctrl = new DigiROP_win.Ctrl.OptionCtrl();
            this.ynCtrl_hemmorage = new DigiROP_win.Ctrl.YNCtrl();
            this.scoreCtrl1 = new DigiROP_win.Ctrl.ScoreCtrl();
            this.stageCtrl_nasal = new DigiROP_win.Ctrl.StageCtrl();
            this.stageCtrl_temporal = new DigiROP_win.Ctrl.StageCtrl();
            this.ynCtrl_notch = new DigiROP_win.Ctrl.YNCtrl();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.lbl_title.Location = new System.Drawing.Point(16, 0);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(122, 20);
            this.lbl_title.TabIndex = 1;
            this.lbl_title.Text = "Right/Left eye";
            // 
            // option_Ctrl
            // 
            this.option_Ctrl.BackColor = System.Drawing.SystemColors.Window;
            this.option_Ctrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.option_Ctrl.Location = new System.Drawing.Point(5, 274);
            this.option_Ctrl.Name = "option_Ctrl";
            this.option_Ctrl.Size = new System.Drawing.Size(219, 89);
            this.option_Ctrl.TabIndex = 10;
            // 
            // ynCtrl_hemmorage
            // 
            this.ynCtrl_hemmorage.BackColor = System.Drawing.SystemColors.Window;
            this.ynCtrl_hemmorage.BoolValue = false;
            this.ynCtrl_hemmorage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ynCtrl_hemmorage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ynCtrl_hemmorage.Location = new System.Drawing.Point(401, 274);
            this.ynCtrl_hemmorage.Name = "ynCtrl_hemmorage";
            this.ynCtrl_hemmorage.Size = new System.Drawing.Size(123, 91);
            this.ynCtrl_hemmorage.TabIndex = 9;
            this.ynCtrl_hemmorage.Value = DigiROP.Util.YNCode.Undefined;
            // 
            // scoreCtrl1
            // 
            this.scoreCtrl1.BackColor = System.Drawing.Color.Red;
            this.scoreCtrl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scoreCtrl1.Location = new System.Drawing.Point(532, 274);
            this.scoreCtrl1.MaximumSize = new System.Drawing.Size(80, 80);
            this.scoreCtrl1.MinimumSize = new System.Drawing.Size(80, 80);
            this.scoreCtrl1.Name = "scoreCtrl1";
            this.scoreCtrl1.Score = 88;
            this.scoreCtrl1.Size = new System.Drawing.Size(80, 80);
            this.scoreCtrl1.TabIndex = 0;
            // 
            // stageCtrl_nasal
            // 
            this.stageCtrl_nasal.BackColor = System.Drawing.SystemColors.Window;
            this.stageCtrl_nasal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageCtrl_nasal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stageCtrl_nasal.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.stageCtrl_nasal.Location = new System.Drawing.Point(5, 32);
            this.stageCtrl_nasal.Name = "stageCtrl_nasal";
            this.stageCtrl_nasal.Size = new System.Drawing.Size(607, 108);
            this.stageCtrl_nasal.TabIndex = 3;
            // 
            // stageCtrl_temporal
            // 
            this.stageCtrl_temporal.BackColor = System.Drawing.SystemColors.Window;
            this.stageCtrl_temporal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stageCtrl_temporal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stageCtrl_temporal.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.stageCtrl_temporal.Location = new System.Drawing.Point(5, 152);
            this.stageCtrl_temporal.Name = "stageCtrl_temporal";
            this.stageCtrl_temporal.Size = new System.Drawing.Size(607, 108);
            this.stageCtrl_temporal.TabIndex = 3;
            // 
            // ynCtrl_notch
            // 
            this.ynCtrl_notch.BackColor = System.Drawing.SystemColors.Window;
            this.ynCtrl_notch.BoolValue = false;
            this.ynCtrl_notch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ynCtrl_notch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ynCtrl_notch.Location = new System.Drawing.Point(255, 274);
            this.ynCtrl_notch.Name = "ynCtrl_notch";
            this.ynCtrl_notch.Size = new System.Drawing.Size(123, 91);
            this.ynCtrl_notch.TabIndex = 11;
            this.ynCtrl_notch.Value = DigiROP.Util.YNCode.Undefined;
            // 
            // SingleEyeProtocolCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ynCtrl_notch);
            this.Controls.Add(this.option_Ctrl);
            this.Controls.Add(this.ynCtrl_hemmorage);
            this.Controls.Add(this.scoreCtrl1);
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.stageCtrl_nasal);
            this.Controls.Add(this.stageCtrl_temporal);
            this.Name = "SingleEyeProtocolCtrl";
            this.Size = new System.Drawing.Size(640, 375);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private StageCtrl stageCtrl_temporal;
        private StageCtrl stageCtrl_nasal;
        private System.Windows.Forms.Label lbl_title;
        private ScoreCtrl scoreCtrl1;
        private YNCtrl ynCtrl_hemmorage;
        private OptionCtrl option_Ctrl;
        private YNCtrl ynCtrl_notch;
    }
}
