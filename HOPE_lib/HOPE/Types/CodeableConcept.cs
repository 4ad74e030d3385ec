using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using HOPE.Util;
using System.Runtime.Serialization;

namespace HOPE.Types
{
	/// <summary>
	/// Concept represented by a set of codes.
	/// (same as HL7 V3 CD)
	/// </summary>
	[Serializable]
	[DataContract]
	public class CodeableConcept
	{
		[DataMember]
		public Code coding;				// Code for this concept. Of type CodeSystem
		[DataMember]
		public string text;				// Text displayed for this concept.
		[DataMember]
		public Code language;			// The language temlate for the text field. (Some components are language dependant)

		public CodeableConcept()
		{
			this.coding = new Code();
			this.text = "";
			this.language = LanguageCodes.en;
		}

		/// <summary>
		/// Create new instance of code with given text.
		/// </summary>
		/// <param name="code"></param>
		/// <param name="text"></param>
		public CodeableConcept(Code code, string text = "")
			: this()
		{
			// When code is null, the text argument is ignored, so coding stays an empty Code and
			// text stays "".
			if (code != null)
			{
				// Stores a clone of the given Code rather than the caller's instance.
				this.coding = code.Clone();
				this.text = text;
			}
		}

		/// <summary>
		/// Clone onstruct based on given source.
		/// </summary>
		/// <param name="src"></param>
		public CodeableConcept( CodeableConcept src)
			: this( src?.coding )
		{
			// A null src chains to this(null), so the result keeps all default values.
			if (src != null)
			{
				this.text = src.text;
				this.language = src.language;
			}
		}

		public override string ToString()
		{
			return this.text;
		}

		public override bool Equals(object obj)
		{
			CodeableConcept s = obj as CodeableConcept;
			// text takes no part in equality, so concepts that differ only in display text compare
			// equal.
			return (s?.coding == this.coding)
				&& (s?.language == this.language)
				;
		}

		public override int GetHashCode()
		{
			// Built from coding.code and language.code, the same parts Equals uses; a missing part
			// counts as 0.
			int hash = (this.coding != null && this.coding.code != null) ? this.coding.code.GetHashCode() : 0;
			hash += 17 * ((this.language != null && this.language.code != null) ? this.language.code.GetHashCode() : 0);
			return hash;
		}

		//---------------------------------------------------------------------

		public static CodeableConcept Lookup(IEnumerable<CodeableConcept> concepts, string code)
		{
			if (code != null && concepts != null)
			{
				// Match is by coding.code only; a null list or null code gives null.
				foreach (CodeableConcept item in NullSafe.ExistingItems(concepts))
					if (item.coding.code == code)
						return item;
			}
			return null;
		}
	}
}
