using System;

namespace DigiROP_win
{
    // SKELETON: to be implemented
    public class AttentionDlg : BannerDlg
    {
        public static void Show(Exception ex) { }
        public static void Show(string text) { }
        public static void Show(string header, string text) { }
        public static void Show(string header, string text, string details) { }
    }
}
