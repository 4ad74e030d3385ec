/*
 * Maps an application name to a folder of that name under the current user's roaming application
 * data folder, and creates the folder on every lookup.
 */
using System;
using System.IO;

namespace HOPE.Util
{
    public class ApplicationDirectoryUtil
    {
        public String Application;
        public ApplicationDirectoryUtil(String application)
        {
            Application = application;
        }

        public String ApplicationDirectory
        {
            get { return GetApplicationDirectory(Application); }
        }

        public static String GetApplicationDirectory(String application)
        {
            String ApplDir = Path.Combine(GetAppDataDirectory(), application);
            // CreateDirectory does nothing when the folder already exists, so repeated access is
            // harmless.
            Directory.CreateDirectory(ApplDir);
            return ApplDir;
        }
        public static String GetAppDataDirectory()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }
    }
}
