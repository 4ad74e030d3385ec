namespace ZALTANO
{
	partial class DatePicker2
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
            this.but_cancel = new System.Windows.Forms.Button();
            this.m_view = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // but_cancel
            // 
            this.but_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.but_cancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.but_cancel.FlatAppearance.BorderSize = 0;
            this.but_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_cancel.Location = new System.Drawing.Point(148, 13);
            this.but_cancel.Name = "but_cancel";
            this.but_cancel.Size = new System.Drawing.Size(10, 10);
            this.but_cancel.TabIndex = 8;
            this.but_cancel.UseVisualStyleBackColor = true;
            this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
            // 
            // m_view
            // 
            this.m_view.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_view.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_view.Location = new System.Drawing.Point(3, 3);
            this.m_view.Name = "m_view";
            this.m_view.Size = new System.Drawing.Size(139, 24);
            this.m_view.TabIndex = 9;
            this.m_view.DropDown += new System.EventHandler(this.m_view_DropDown);
            // 
            // DatePicker2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_view);
            this.Controls.Add(this.but_cancel);
            this.Name = "DatePicker2";
            this.Size = new System.Drawing.Size(174, 31);
            this.ResumeLayout(false);

		}
        public System.Windows.Forms.Button but_cancel;
        private System.Windows.Forms.DateTimePicker m_view;

		#endregion
	}
}
