/*
 * Recursively switches a container's controls between editable and locked: text boxes get
 * ReadOnly, combo boxes, check boxes and date pickers are disabled, and any other control is
 * searched for children.
 */
using System.Windows.Forms;

namespace ZALTANO
{
	public class
	ControlUtil
	{
		public static void 
		SetReadOnlyState(bool read_only, Control container)
		{
			foreach (var c in container.Controls)
			{
				TextBoxBase tb = c as TextBoxBase;

				if (tb != null) tb.ReadOnly = read_only;
				else
				{
					ComboBox cb = c as ComboBox;
					if (cb != null) cb.Enabled = !read_only;
					else
					{
						CheckBox chk = c as CheckBox;
						if (chk != null) chk.Enabled = !read_only;
						else
						{
							DateTimePicker dtp = c as DateTimePicker;
							if (dtp != null) dtp.Enabled = !read_only;
							else
							{
								Control lc = c as Control;
								if (lc != null) 
									SetReadOnlyState(read_only, lc);
							}
						}
					}
				}
			}
			
		}
	}
}
