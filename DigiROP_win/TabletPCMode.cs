/*
 * Chooses between a borderless window that covers the primary screen and a fixed-size bordered
 * window, and applies that choice to a form. The flag is set from Windows tablet metrics by
 * SetDefault or flipped by Toggle, but a form only changes when ApplyTo is called afterwards.
 */
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace DigiROP_win
{
    public static class TabletPCMode
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetSystemMetrics(int nIndex);

        public static bool UseFullScreenMode;
        static Rectangle normal_bounds;
        /// <summary>
        /// Client area used in windowed mode, public so callers can change it before ApplyTo.
        /// </summary>
        public static Size ClientSize = new Size(1280, 800);

        public static bool IsTabletMode => QueryTabletMode();
        private static readonly int SM_CONVERTIBLESLATEMODE = 0x2003;
        private static readonly int SM_TABLETPC = 0x56;
        public static bool SupportsTabletMode { get; private set; } = false;
        static TabletPCMode()
        {
            // Read once, on first use of the class.
            SupportsTabletMode = GetSystemMetrics(SM_TABLETPC) != 0;
        }
        static bool QueryTabletMode()
        {
            int mode = GetSystemMetrics(SM_CONVERTIBLESLATEMODE);
            // Windows reports 0 for slate mode, so this is true only on a tablet-capable device in
            // slate mode.
            return mode == 0 && SupportsTabletMode;
        }
        public static void Toggle()
        {
            UseFullScreenMode = !UseFullScreenMode;
        }
        public static void SetDefault()
        {
            UseFullScreenMode = IsTabletMode;
        }
        public static void ApplyTo(Form form)
        {
            if(UseFullScreenMode)
            {
                normal_bounds = form.Bounds;
                form.FormBorderStyle = FormBorderStyle.None;
                form.Bounds = Screen.PrimaryScreen.Bounds;
                form.Location = new Point(0, 0);
            }
            else
            {
                form.FormBorderStyle = FormBorderStyle.FixedSingle;
                // Sets the client area, not the outer bounds, so the border adds to the window
                // size.
                form.ClientSize = ClientSize;
            }
        }
    }
}
