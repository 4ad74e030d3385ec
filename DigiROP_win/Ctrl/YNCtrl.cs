/*
 * Shows a Yes/No code as "Yes", "No" or "-" on a button under a caption, coloured selected or
 * neutral. BoolValue maps the code to a bool and back.
 */
using DigiROP.Util;
using HOPE.Types;
using HOPE.Util;
using System;
using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    /// <summary>
    /// Yes/no toggle under a caption. A click turns Yes into No and anything else into Yes, then
    /// raises Click, since a UserControl does not raise it for its button.
    /// </summary>
    public class YNCtrl : UserControl
    {
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Button but_toggle;
        /// <summary>
        /// Stays Undefined, shown as "-", until Init or Value sets it.
        /// </summary>
        Code m_value = YNCode.Undefined;

        public YNCtrl()
        {
            InitializeComponent();
        }

        public void Init(string title, Code value)
        {
            lbl_title.Text = StringUtil.ToString(title, "");
            Value = value;
        }

        public Code Value
        {
            get => m_value;
            set
            {
                m_value = value;
                // The colour has only two cases, so No and Undefined get the same neutral look and
                // differ only in text.
                but_toggle.Text = YNCode.IsSelected(m_value) ? "Yes" : m_value == YNCode.No ? "No" : "-";
                (YNCode.IsSelected(m_value) ? ROPColorScheme.ButtonSelected : ROPColorScheme.ButtonNeutral).Apply(but_toggle);
            }
        }

        public bool BoolValue
        {
            get => YNCode.IsSelected(Value);
            // Setting only ever stores Yes or No, so Undefined can be restored only through Value.
            set => Value = value ? YNCode.Yes : YNCode.No;
        }

        private void but_toggle_Click(object sender, EventArgs e)
        {
            // Goes through the Value setter, so text and colour are updated before Click reaches
            // listeners.
            BoolValue = !BoolValue;
            OnClick(EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.but_toggle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_title.Location = new System.Drawing.Point(2, 2);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(117, 22);
            this.lbl_title.Text = "Title";
            // 
            // but_toggle
            // 
            this.but_toggle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.but_toggle.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.but_toggle.Location = new System.Drawing.Point(6, 28);
            this.but_toggle.Name = "but_toggle";
            this.but_toggle.Size = new System.Drawing.Size(109, 54);
            this.but_toggle.Text = "-";
            this.but_toggle.Click += new System.EventHandler(this.but_toggle_Click);
            // 
            // YNCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.but_toggle);
            this.Name = "YNCtrl";
            this.Size = new System.Drawing.Size(123, 91);
            this.ResumeLayout(false);
        }
    }
}
