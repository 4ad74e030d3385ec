/*
 * Resets a pane's direct children: text boxes get the given text, non-empty combo boxes select
 * index 0, and nested controls are untouched.
 */
using System.Windows.Forms;

namespace ZALTANO
{
	public static class
	FormUtil
	{
		public static void
		Clear(Control pane, string txt="")
		{
			foreach (var c in pane.Controls)
			{
				TextBox tb = c as TextBox;
				if (tb != null)
				{
					tb.Text = txt;
				}
				else
				{
					ComboBox cb = c as ComboBox;
					if (cb != null)
					{
						if (cb.Items.Count > 0) cb.SelectedIndex = 0;
					}
				}
			}
		}
	}
}
