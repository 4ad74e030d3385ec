/*
 * Groups named string constants: a download context name, an activity extension key and a system
 * variable placeholder.
 */
namespace HOPE.Util
{
    public class DownloadContextArgs
    {
        public const string PractitionerView_Name = "PractitionerView";
    }

    public class ActivityExtensions
    {
        public const string ActivityVisitPrice = "HOPE.VisitPrice";
    }

    public class SystemVariables
    {
        public const string Within = "%Within%";
    }
}
