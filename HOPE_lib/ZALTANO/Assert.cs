//Assert provides standard function to assert validity of arguments etc
using System;
using System.Collections.Generic;

namespace ZALTANO
{
	/// <summary>
	/// Collects error messages: require records and throws, check_require records and returns the
	/// condition, and the static IsTrue throws without recording.
	/// </summary>
	public class Assert
	{
		public List<string> errors = new List<string>();



		public static void IsTrue(bool condition, string message)
		{
			if(!condition)
			{
				throw new Exception(message);
			}
		}


		protected virtual void require( bool expr, string txt )
		{
			if (!expr)
			{
				errors.Add(txt);
				throw new Exception(txt);
			}
		}

		protected virtual bool check_require( bool expr, string txt )
		{
			if (!expr)
			{
				errors.Add(txt);
			}
			return expr;
		}

		public virtual bool has_errors() { return errors.Count > 0; }

		public virtual void clear_errors() {	errors.Clear(); }

		/// <summary>
		/// Messages are joined with no separator, so errors "a" and "b" give "ab".
		/// </summary>
		public virtual string all_errors()
		{
			string res = "";
			foreach (string e in errors) res += e;
			return res;
		}

		protected virtual void add_error( string txt )
		{
			errors.Add(txt);
		}




	}

}
