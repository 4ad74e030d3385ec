/*
 * Normalizes Swedish personal identity numbers to a 12-digit internal form and to a display form
 * with a hyphen before the last four digits.
 */
using System;
using System.Text.RegularExpressions;

namespace HOPE.Util
{
	public static class IdentifierUtil
	{
		//SE Pnrgex
		//Contsaning number 12 digit sequence beginning with 19 or 20 followed by a month followed by day-in-month
		//optional - delimiter before final 4 digit sequence
		public const string PnrRegEx = "((19|20)?[0-9]{2}(01|02|03|04|05|06|07|08|09|10|11|12){1}[0-3]{1}[0-9]{1}(.)?)[0-9]{4}";


		public class IdentifierFormat
		{
			public string Original = "";
			public string Internal = "";
			public string Display = "";
			public bool IsValid = false;
		}

		/// <summary>
		/// All three forms start as the input, so an invalid or empty number comes back unchanged
		/// with IsValid false.
		/// </summary>
		public static IdentifierFormat TryNormalizeSEPnr( string pnr)
		{
			var format = new IdentifierFormat() {IsValid = false};
			format.Original = pnr;
			format.Internal = pnr;
			format.Display = pnr;

			if(!string.IsNullOrEmpty(pnr))
			{
				format.Internal = TryNormalizeSEPnrString(pnr);

				// IsMatch is not anchored, so the length check is what limits the internal form to
				// exactly 12 characters.
				if (format.Internal.Length == 12 && Regex.IsMatch(format.Internal, PnrRegEx))
				{
					// The first eight and the last four characters are joined with a hyphen.
					format.Display = format.Internal.Substring(0,8) + "-" + format.Internal.Substring(8,4);
					format.IsValid = true;
				}
			}

			return format;
		}

		public static string TryNormalizeSEPnrString(string pnr)
		{
			string s = pnr;
			if (pnr != null)
			{
				s = pnr.Trim();
				if (Regex.IsMatch(s, PnrRegEx))
				{
					s = s.Replace("-", "");
					// Ten digits lack the century: with short year 24 and century 20, a number
					// starting 15 gets 20 and one starting 30 gets 19.
					if (s.Length == 10)
					{
						int year = DateTime.Today.Year;
						int short_year = year % 100;
						int century = year / 100;
						int pnr_short_year;
						bool ok = int.TryParse(s.Substring(0, 2), out pnr_short_year);
						if(ok)
						{
							if (short_year >= pnr_short_year) s = century.ToString() + s;
							else s = (century - 1).ToString() + s;
						}
					}
				}
			}
			return s;
		}

		public static bool Equals(string id1, string id2)
		{
			return TryNormalizeSEPnrString(id1) == TryNormalizeSEPnrString(id2);
		}
	}
}
