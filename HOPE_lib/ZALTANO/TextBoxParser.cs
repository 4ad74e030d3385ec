/*
 * Converts text box contents to numbers and back. A field that fails to parse or falls outside its
 * range is recorded as a warning instead of throwing. Warnings accumulate across calls until
 * Reset, so a caller can parse a whole form and then check HasWarnings.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALTANO
{

//=================================================================================================

public class TextBoxParser
{
	public enum ParseWarningEnum
	{
		ILLEGAL_FORMAT,
		OUT_OF_RANGE,
	}

	public class ParseWarning
	{
		public ParseWarningEnum	Type;
		/// <summary>
		/// Filled from warn_name, or from the text box's Name when none is given.
		/// </summary>
		public string			FieldName = "";
	}

	public	List<ParseWarning>	Warnings = new List<ParseWarning>();


	public void Reset()
	{
		Warnings.Clear();
	}
	
	public bool HasWarnings
	{
		get
		{ return Warnings.Count > 0; }
	}

	/// <summary>
	/// Empty text yields null with no warning, while unparsable text yields null plus an
	/// ILLEGAL_FORMAT warning; only Warnings tells the two apart.
	/// </summary>
	public decimal? ToNullableDecimal(TextBoxBase tb, string warn_name = null)
	{
		decimal?	nullable	= null;

		if (string.IsNullOrEmpty(tb.Text))
			nullable	= null;
		else
		{
			decimal	n;
			if (decimal.TryParse(tb.Text, out n))
				nullable 	= n;
			else
			{
				AddWarning(tb, warn_name, ParseWarningEnum.ILLEGAL_FORMAT);
				nullable	= null;
			}
		}

		return nullable;
	}

	/// <summary>
	/// A null value writes deflt; format follows decimal.ToString, so "0.00" turns 3.5 into "3.50".
	/// </summary>
	public void Set(TextBoxBase tb, decimal? val, string deflt = "", string format = "")
	{
		if (val.HasValue)
			tb.Text	= val.Value.ToString(format);
		else
			tb.Text	= deflt;
	}

	public void Set(TextBoxBase tb, double? val, string deflt = "", string format = "")
	{
		Set(tb, val.HasValue ? (decimal?)val : null, deflt, format);
	}

	public void SetInt(TextBoxBase tb, int? val, string deflt = "", string format = "")
	{
		Set(tb, val.HasValue ? (decimal?)val : null, deflt, format);
	}

	/// <summary>
	/// min and max are inclusive. With min 1, max 10 and deflt 5: "" gives 5 with no warning, "12"
	/// gives 5 and OUT_OF_RANGE, and "abc" gives 5 and ILLEGAL_FORMAT.
	/// </summary>
	public int ToInt(TextBoxBase tb, int min, int max, int deflt, string warn_name = null)
	{
		int value = deflt;
		if (string.IsNullOrEmpty(tb.Text))
			value = deflt;
		else
		{
			// TryParse sets value to 0 on failure, which is why the else branch restores deflt.
			if (int.TryParse(tb.Text, out value))
			{
				if (value < min || max < value)
				{
					value	= deflt;
					AddWarning(tb, warn_name, ParseWarningEnum.OUT_OF_RANGE);
				}
			}
			else
			{
				value	= deflt;
				AddWarning(tb, warn_name, ParseWarningEnum.ILLEGAL_FORMAT);
			}
		}
		return value;
	}

	protected void AddWarning(TextBoxBase tb, string warn_name, ParseWarningEnum type = ParseWarningEnum.ILLEGAL_FORMAT)
	{
		string	nm = warn_name == null ? tb.Name : warn_name;
		Warnings.Add(new ParseWarning(){ FieldName = nm, Type = type});
	}
}

//=================================================================================================

}
