using System;
using System.Diagnostics.CodeAnalysis;
using HOPE.Util;
using System.Runtime.Serialization;
using System.Globalization;

namespace HOPE.Types
{   
	/// <summary>
	/// Quantity is a number (decimal) with a unit.
	/// </summary>
	[Serializable]
	[DataContract]
	public class Quantity
	{
		[DataMember]
		public decimal value;
		[DataMember]
		public Code code;			// unit e.g. kg

		public Quantity(decimal val = 0, Code unit = null)
		{
			this.value = val;
			this.code = unit;
		}

		/// <summary>
		/// Clone: create new instance based on this one.
		/// </summary>
		/// <param name="src"></param>
		public Quantity( Quantity src)
		{
			// A null src leaves value 0 and no unit.
			if (src != null)
			{
				this.value = src.value;
				this.code = src.code?.Clone();
			}
		}

		public override string ToString()
		{
			// Two decimals by default, e.g. 1.5 with unit kg prints "1.50 kg".
			return this.ToString("0.00");
		}

		public string ToString(string fmt)
		{
			return this.value.ToString(fmt) + " " + FormatUtil.ToUnitString(code);
		}

		public virtual Quantity Clone()
		{
			return new Quantity(this);
		}

		static public bool TryParse(string val, out Quantity q)
		{
			bool ret = false;
			q = null;

			if (!String.IsNullOrEmpty(val))
			{
				// Splits on a single space: the first part is the number and the second is the
				// unit. Any further parts are ignored.
				var parts = val.Split( new string[] { " " }, StringSplitOptions.None);
				
				if (parts.Length >= 1)
				{
					var decimalPart = parts[0];

					// Swedish decimal coma to decimal point conversion
					decimalPart = decimalPart.Replace( ",", ".");

					// Sign, leading white space and exponent are allowed, so "-1.2E3" gives -1200.
					// Parsing does not depend on the current culture.
					ret = Decimal.TryParse( decimalPart, 
						NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowExponent | NumberStyles.AllowLeadingSign,
						CultureInfo.InvariantCulture,
						out Decimal val_decimal);
					if (ret)
						q = new Quantity(val_decimal, null);

					// A unit is attached only after the number parsed; on failure q stays null and
					// false is returned.
					if (ret && parts.Length >= 2)
						q.code = parts[1];
				}
			}

			return ret;
		}
	}

	/// <summary>
	/// Quantity range is a low and high value with an unit.
	/// E.g. 18.5..25 kg/m2
	/// </summary>
	[Serializable]
	[DataContract]
	public class QuantityRange
	{
		[DataMember]
		public decimal low;
		[DataMember]
		public decimal high;
		[DataMember]
		public Code unitCode;			// unit e.g. kg

		/// <summary>
		/// Clone: create new instance based on this one.
		/// </summary>
		/// <param name="src"></param>
		public QuantityRange(QuantityRange src)
		{
			if (src != null)
			{
				this.low = src.low;
				this.high = src.high;
				this.unitCode = src.unitCode?.Clone();
			}
		}

		public override string ToString()
		{
			// low and high use the current culture's format, e.g. "18.5..25 kg/m2".
			return low.ToString() + ".." + high.ToString() + " " + FormatUtil.ToUnitString(unitCode);
		}

		public virtual QuantityRange Clone()
		{
			return new QuantityRange(this);
		}
	}

	/// <summary>
	/// Quantity set is a list of values with an unit.
	/// E.g. 1, 2, 4 mg
	/// </summary>
	[Serializable]
	[DataContract]
	public class QuantitySet
	{
		[DataMember]
		public decimal[] values;
		[DataMember]
		public Code unitCode;			// unit e.g. kg

		/// <summary>
		/// Construct object based on source.
		/// </summary>
		/// <param name="src"></param>
		public QuantitySet(QuantitySet src)
		{
			if (src != null)
			{
				this.values = ArrayExtensions.Clone(src.values);
				this.unitCode = src.unitCode?.Clone();
			}
		}

		public override string ToString()
		{
			// Prints values joined with ", " and then the unit, e.g. "1, 2, 4 mg".
			return FormatUtil.ToSeparatedString(values, ", ") + " " + FormatUtil.ToUnitString(unitCode);
		}

		public virtual QuantitySet Clone()
		{
			return new QuantitySet(this);
		}
	}
}
