using HOPE.Types;

namespace DigiROP_win
{
    // SKELETON: to be implemented
    public class EditActivityDlg : PatientBannerDlg
    {
        public static void Show(Activity activity, bool showSetStatus, string noteText1 = "", string noteText2 = "", string disclaimer = "") { }
    }
}
