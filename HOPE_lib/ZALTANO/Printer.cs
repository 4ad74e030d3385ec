/*
 * Prints the lines of a text reader as monospaced text on landscape pages with half-inch margins,
 * and offers a helper that empties a folder. Start stores the reader where PrintPage can read it
 * and runs Document.Print, which raises PrintPage once per page. It then closes the reader and
 * shows any failure in a message box. Each page draws as many lines as fit in the margin height.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZALTANO
{
	public class
	Printer
	{
		public Font PrintFont;
		private TextReader m_stream;
		public PrintDocument Document = new PrintDocument();

		public
		Printer()
		{
			Document.PrintPage += new PrintPageEventHandler(PrintPage);
			PrintFont = new Font(FontFamily.GenericMonospace, 8);
			Document.DefaultPageSettings.Landscape = true;
			Document.DefaultPageSettings.Margins = new Margins(50,50,50,50);
		}

		public void 
		Start(TextReader stream)
		{
			try
			{
				m_stream = stream;
				
				try 
				{
					Document.Print();
				}
				finally 
				{
					m_stream.Close();
				}          
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		
		private void 
		PrintPage(object sender, PrintPageEventArgs ev)
		{
			float lines_per_page = 0;
			float y_pos = 0;
			int linesPrinted = 0;
			float x_pos = ev.MarginBounds.Left;
			float top_margin = ev.MarginBounds.Top;
			String line = null;
			
			// For example, a margin height of 1000 and a line height of 12.5 give 80 lines per
			// page.
			lines_per_page = 
				ev.MarginBounds.Height / PrintFont.GetHeight(ev.Graphics);
			
			// The count is checked before ReadLine, so a full page does not take a line it cannot
			// draw.
			while(linesPrinted < lines_per_page && 
		        (line = m_stream.ReadLine()) != null) 
			{
				y_pos = top_margin +   
		            (linesPrinted * PrintFont.GetHeight(ev.Graphics));
				ev.Graphics.DrawString(line, PrintFont, Brushes.Black, 
		            x_pos, y_pos, new StringFormat());
				linesPrinted++;
			}
			
			// A full page requests another page only while lines remain. End of stream leaves
			// line null.
			if (line != null && m_stream.Peek() >= 0)
				ev.HasMorePages = true;
			else
				ev.HasMorePages = false;
		}

    /// <summary>
    /// Deletes files and sub-folders; errors are ignored
    /// </summary>
    public static void clearFolder(string FolderName)
    {
        DirectoryInfo dir = new DirectoryInfo(FolderName);

        foreach (FileInfo fi in dir.GetFiles())
        {
            try
            {
                fi.Delete();
            }
            catch (Exception) // file may be busy
            {
                //do nothing
            }
        }

        foreach (DirectoryInfo di in dir.GetDirectories())
        {
            try
            {
                // Sub-folders are emptied first because DirectoryInfo.Delete without recursion
                // fails on a non-empty folder; a failure skips only that folder.
                clearFolder(di.FullName);
                di.Delete();
            }
            catch
            {
                //do nothing
            }
        }
    }
		



	}
}
