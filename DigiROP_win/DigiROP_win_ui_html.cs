/*
 * Defines the fixed colour palette of the desktop client and the background and foreground pairs
 * built from it. The ROPColorScheme presets are shared static instances, and controls and list
 * items copy their colours from them through Apply. Two static selectors map a patient's required
 * action or a numeric score to one of those presets.
 */
using System.Drawing;
using System.Windows.Forms;
using HOPE.Types;
using HOPE.Util;
using DigiROP.Util;

namespace DigiROP_win
{
    static public class ROPColors
    {
        /// <summary>
        /// Public mutable fields, read when the ROPColorScheme presets are built. Changing one
        /// afterwards does not alter presets already created, because Color values are copied.
        /// </summary>
        static public Color VelvanoGreen = System.Drawing.Color.FromArgb(0x00, 0x78, 0x94);
        static public Color VelvanoLightGreen = System.Drawing.Color.FromArgb(0x00, 0x96, 0xB4);
        
        static public Color OffWhite = System.Drawing.Color.WhiteSmoke;
        static public Color White = System.Drawing.Color.White;
        static public Color ROPWarning = System.Drawing.Color.Khaki;
        static public Color ROPScoreRed = System.Drawing.Color.Red;

        static public Color RightEye = System.Drawing.Color.FromArgb(0x85, 0xFF, 0xC2);
        static public Color LeftEye = System.Drawing.Color.FromArgb(0xFF, 0xCA, 0xBD);

        static public Color Note = System.Drawing.Color.LightGoldenrodYellow;
        static public Color DefaultBackground = System.Drawing.Color.White;
        static public Color DefaultText = System.Drawing.Color.Black;
        static public Color DisabledForeground = System.Drawing.Color.Silver;
        static public Color DisabledBackground = System.Drawing.Color.WhiteSmoke;
    }


    public class ROPColorScheme
    {
        public Color BackColor;
        public Color ForeColor;

        /// <summary>
        /// Each preset is a single shared instance, so changing a field of one affects every later
        /// Apply of that preset.
        /// </summary>
        static public ROPColorScheme ROPScoreNormal = new ROPColorScheme() { BackColor = ROPColors.OffWhite, ForeColor = ROPColors.VelvanoGreen };
        static public ROPColorScheme ROPScoreWarning = new ROPColorScheme() { BackColor = ROPColors.ROPWarning, ForeColor = ROPColors.VelvanoGreen };
        static public ROPColorScheme ROPScoreRed = new ROPColorScheme() { BackColor = ROPColors.ROPScoreRed, ForeColor = ROPColors.OffWhite };
        static public ROPColorScheme Note = new ROPColorScheme() { BackColor = ROPColors.Note, ForeColor = ROPColors.DefaultText };
        static public ROPColorScheme Default = new ROPColorScheme() { BackColor = ROPColors.DefaultBackground, ForeColor = ROPColors.DefaultText };

        static public ROPColorScheme ButtonNeutral = new ROPColorScheme() { BackColor = ROPColors.White, ForeColor = ROPColors.VelvanoGreen };
        static public ROPColorScheme ButtonSelected = new ROPColorScheme() { BackColor = ROPColors.VelvanoGreen, ForeColor = ROPColors.White };
        static public ROPColorScheme ButtonDisabled = new ROPColorScheme() { BackColor = ROPColors.DisabledBackground, ForeColor = ROPColors.DisabledForeground};

        static public ROPColorScheme PatientBanner = new ROPColorScheme() { BackColor = ROPColors.VelvanoGreen, ForeColor = Color.White };
        static public ROPColorScheme PatientBannerWarning = new ROPColorScheme() { BackColor = ROPColors.VelvanoGreen, ForeColor = ROPColors.ROPWarning };
        static public ROPColorScheme PatientBannerDisabled = new ROPColorScheme() { BackColor = ROPColors.VelvanoGreen, ForeColor = ROPColors.VelvanoLightGreen };

        /// <summary>
        /// Score thresholds used by ScoreColorScheme: below 8 is normal, 8 through 12 is a warning,
        /// and 13 and above is red.
        /// </summary>
        public const int ROPWarn1 = 8;
        public const int ROPWarn2 = 12;
        public const int ROPAlert1 = 13;

        public void Apply(Control ctrl)
        {
            if (ctrl != null)
            {
                ctrl.BackColor = this.BackColor;
                ctrl.ForeColor = this.ForeColor;
            }
        }
        public void Apply(ListViewItem.ListViewSubItem item)
        {
            // Unlike the Control overload, this one has no null check, so item must not be null.
            item.BackColor = this.BackColor;
            item.ForeColor = this.ForeColor;
        }

        public void DeepApply(Control ctrl)
        {
            Apply(ctrl);

            // Only direct children are recoloured, and they receive Apply, not DeepApply.
            // Grandchildren inside nested panels keep their colours.
            foreach (var c in ctrl.Controls)
            {
                var child = c as Control;
                if (child != null) Apply(child);
            }
        }


        /// <summary>
        /// NewTreatment gives red, and only None gives Default. Every other state, including null,
        /// gives Note, because null compares unequal to None.
        /// </summary>
        static public ROPColorScheme ToColorScheme(ROPPatient.ActionEnum? state)
        {
            if (state == ROPPatient.ActionEnum.NewTreatment) return ROPScoreRed;
            if (state != ROPPatient.ActionEnum.None) return Note;

            return Default;
        }

        static public ROPColorScheme ScoreColorScheme(int? value)
        {
            var color = Default;

            // A null score leaves Default. Because the values are integers, the three branches
            // cover every other value without a gap: 7 gives normal, 12 gives warning and 13 gives
            // red.
            if (value != null) 
            {
                if (value < ROPWarn1)
                {
                    color = ROPColorScheme.ROPScoreNormal;
                }
                else if (ROPWarn1 <= value && value <= ROPWarn2)
                {
                    color = ROPColorScheme.ROPScoreWarning;
                }
                else if (ROPAlert1 <= value)
                {
                    color = ROPColorScheme.ROPScoreRed;
                }
            }

            return color;
        }
    }
}
