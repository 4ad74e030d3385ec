/*
 * Saves a JPEG of the screen area covered by a control's bounds. Files are named from a static
 * session timestamp plus a running counter that is shared by all calls in the process.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System;

namespace ZALTANO 
{
	public class ScreenCapture
	{
		public static DateTime	SessionStart = System.DateTime.UtcNow;
		public static int		Counter = 0;

		public	ScreenCapture()
		{
		}

		public static string Create_filename_without_extension()
		{
			string	session_seconds = "" + (SessionStart.Ticks / TimeSpan.TicksPerSecond);
			string	separator = "_";
			// Counter++ hands out the old value, so the first name ends in 0000, then 0001, padded
			// to four digits.
			int		cnt = Counter++;
			string	number 	= "" + cnt.ToString("0000");
			return	session_seconds + separator+number;
		}

		public static string CaptureAndSave(Control form, string directory, string filename_without_extension = null)
		{
			string	filename	= "";
			try
			{
				//	Create folder if not exists
				Directory.CreateDirectory(directory);

				if (filename_without_extension == null)
					filename_without_extension = Create_filename_without_extension();

				//	Generate file name
				string fn	 	= Path.Combine(directory, filename_without_extension);
				filename 		= fn + ".jpg";

				// Bounds are used directly as screen coordinates for CopyFromScreen, so whatever
				// is drawn there is captured.
				var bounds 		= form.Bounds;
				using (var bitmap = new Bitmap(bounds.Width, bounds.Height))
				{
					using(var g = Graphics.FromImage(bitmap))
					{
						g.CopyFromScreen(new Point(bounds.Left, bounds.Top), Point.Empty, bounds.Size);
						bitmap.Save(filename, ImageFormat.Jpeg);
					}
				}
			}
			catch (Exception)
			{
			}
			// Exceptions are swallowed; the path is returned whether or not the save succeeded,
			// and it is empty if the failure came before the name was built.
			return	filename;
		}
	}
}
