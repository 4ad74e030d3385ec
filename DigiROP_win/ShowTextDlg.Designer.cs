namespace DigiROP_win
{
    partial class ShowTextDlg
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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.but_print = new System.Windows.Forms.Button();
            this.but_to_clipboard = new System.Windows.Forms.Button();
            this.but_open = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // but_back1
            // 
            this.but_back1.FlatAppearance.BorderSize = 2;
            // 
            // but_kb
            // 
            this.but_kb.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_print_screen
            // 
            this.but_print_screen.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // but_help
            // 
            this.but_help.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.richTextBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(3, 38);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(1267, 697);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            // 
            // but_print
            // 
            this.but_print.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_print.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_print.ForeColor = System.Drawing.SystemColors.Window;
            this.but_print.Location = new System.Drawing.Point(893, 741);
            this.but_print.Name = "but_print";
            this.but_print.Size = new System.Drawing.Size(96, 50);
            this.but_print.TabIndex = 4;
            this.but_print.Text = "Print";
            this.but_print.UseVisualStyleBackColor = false;
            this.but_print.Click += new System.EventHandler(this.but_print_Click);
            // 
            // but_to_clipboard
            // 
            this.but_to_clipboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_to_clipboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_to_clipboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_to_clipboard.ForeColor = System.Drawing.SystemColors.Window;
            this.but_to_clipboard.Location = new System.Drawing.Point(1006, 741);
            this.but_to_clipboard.Name = "but_to_clipboard";
            this.but_to_clipboard.Size = new System.Drawing.Size(96, 50);
            this.but_to_clipboard.TabIndex = 4;
            this.but_to_clipboard.Text = "Copy to Clipboard";
            this.but_to_clipboard.UseVisualStyleBackColor = false;
            this.but_to_clipboard.Click += new System.EventHandler(this.but_to_clipboard_Click);
            // 
            // but_open
            // 
            this.but_open.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(148)))));
            this.but_open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_open.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_open.ForeColor = System.Drawing.SystemColors.Window;
            this.but_open.Location = new System.Drawing.Point(1118, 741);
            this.but_open.Name = "but_open";
            this.but_open.Size = new System.Drawing.Size(96, 50);
            this.but_open.TabIndex = 4;
            this.but_open.Text = "Open as file";
            this.but_open.UseVisualStyleBackColor = false;
            this.but_open.Click += new System.EventHandler(this.but_open_Click);
            // 
            // ShowTextDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.but_to_clipboard);
            this.Controls.Add(this.but_open);
            this.Controls.Add(this.but_print);
            this.Controls.Add(this.richTextBox1);
            this.Name = "ShowTextDlg";
            this.Text = "ShowTextDlg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowTextDlg_FormClosing);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.but_print, 0);
            this.Controls.SetChildIndex(this.but_open, 0);
            this.Controls.SetChildIndex(this.but_to_clipboard, 0);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button but_print;
        private System.Windows.Forms.Button but_to_clipboard;
        private System.Windows.Forms.Button but_open;
    }
}
