using System.IO;
using System.Text;

namespace ZALTANO {
    /// <summary>
    /// Whole-file text reads and writes. The folder must exist; callers create it.
    /// </summary>
    public static class FileUtil {
        public static Encoding Iso8859 => Encoding.GetEncoding("iso-8859-1");

        public static string ReadFile(string filename, Encoding enc) {
            return File.ReadAllText(filename, enc);
        }

        /// <summary>
        /// Overwrites the file. Without an encoding ISO-8859-1 is used, as for the .tab files
        /// that PropertyMatrix reads.
        /// </summary>
        public static void WriteFile(string filename, string text, Encoding enc = null) {
            File.WriteAllText(filename, text, enc ?? Iso8859);
        }
    }
}
