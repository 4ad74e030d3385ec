namespace ZALTANO
{
    partial class ShowTextDlg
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtxt_text = new System.Windows.Forms.RichTextBox();
            this.but_close = new System.Windows.Forms.Button();
            this.but_copy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rtxt_text
            // 
            this.rtxt_text.Location = new System.Drawing.Point(26, 13);
            this.rtxt_text.Name = "rtxt_text";
            this.rtxt_text.Size = new System.Drawing.Size(630, 420);
            this.rtxt_text.TabIndex = 0;
            this.rtxt_text.Text = "";
            // 
            // but_close
            // 
            this.but_close.Location = new System.Drawing.Point(578, 437);
            this.but_close.Name = "but_close";
            this.but_close.Size = new System.Drawing.Size(75, 23);
            this.but_close.TabIndex = 1;
            this.but_close.Text = "Close";
            this.but_close.UseVisualStyleBackColor = true;
            this.but_close.Click += new System.EventHandler(this.but_close_Click);
            // 
            // but_copy
            // 
            this.but_copy.Location = new System.Drawing.Point(420, 439);
            this.but_copy.Name = "but_copy";
            this.but_copy.Size = new System.Drawing.Size(118, 23);
            this.but_copy.TabIndex = 1;
            this.but_copy.Text = "Copy to clipboard";
            this.but_copy.UseVisualStyleBackColor = true;
            this.but_copy.Click += new System.EventHandler(this.but_copy_Click);
            // 
            // ShowTextDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 483);
            this.Controls.Add(this.but_copy);
            this.Controls.Add(this.but_close);
            this.Controls.Add(this.rtxt_text);
            this.Name = "ShowTextDlg";
            this.Text = "Show Text";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RichTextBox rtxt_text;
        private System.Windows.Forms.Button but_close;
        private System.Windows.Forms.Button but_copy;
    }
}
