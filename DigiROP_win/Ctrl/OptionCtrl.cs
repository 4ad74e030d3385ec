/*
 * Shows a title over a row of flat buttons, one per plus-disease code, and exposes the picked code
 * through Value. The constructor lays the buttons out left to right and registers each with a
 * ButtonValueMgr, which pairs each button with its code and keeps the selection. Clicks the
 * manager reports are forwarded as this control's Click. Init sets the title, then the selection.
 */
using DigiROP.Util;
using HOPE.Types;
using HOPE.Util;
using System;
using System.Windows.Forms;

namespace DigiROP_win.Ctrl
{
    /// <summary>
    /// Plus-disease option: none ("-"), Preplus, Plus or AROP. A user pick raises Click, since a
    /// UserControl does not raise it for its buttons; Select does not.
    /// </summary>
    public class OptionCtrl : UserControl
    {
        /// <summary>
        /// The array order is the left-to-right button order; Undefined comes first and gets the
        /// narrow button.
        /// </summary>
        static readonly Code[] Options = { OptionCode.Undefined, OptionCode.Preplus, OptionCode.Plus, OptionCode.APROP };

        protected ButtonValueMgr<Code> OptionButtons = new ButtonValueMgr<Code>(null);
        private System.Windows.Forms.Label lbl_title;

        public OptionCtrl()
        {
            InitializeComponent();

            // x advances by each width plus a 2 px gap: buttons start at 2, 30, 93 and 156, and
            // the last ends at 217, inside the 219 px control.
            int x = 2;
            foreach (Code c in Options)
            {
                var b = new System.Windows.Forms.Button();
                b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                b.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
                b.Location = new System.Drawing.Point(x, 28);
                b.Size = new System.Drawing.Size(c == OptionCode.Undefined ? 26 : 61, 54);
                b.Text = DigiROPText.OptionString(c, "-");
                x += b.Width + 2;
                Controls.Add(b);
                OptionButtons.Add(b, c);
            }
            // One handler for the whole group, so the listener learns that a pick happened and
            // reads the code from Value.
            OptionButtons.Click += OnOptionClick;
        }

        public void Init(string title, Code value)
        {
            lbl_title.Text = StringUtil.ToString(title, "");
            Select(value);
        }

        public Code Value => OptionButtons.Selected;

        /// <summary>
        /// Shows value as the choice; null clears it.
        /// </summary>
        public void Select(Code value)
        {
            OptionButtons.Selected = value;
        }

        void OnOptionClick(object sender, EventArgs e)
        {
            OnClick(EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_title.Location = new System.Drawing.Point(2, 2);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(200, 22);
            this.lbl_title.Text = "Title";
            // 
            // OptionCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbl_title);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "OptionCtrl";
            this.Size = new System.Drawing.Size(219, 89);
            this.ResumeLayout(false);
        }
    }
}
