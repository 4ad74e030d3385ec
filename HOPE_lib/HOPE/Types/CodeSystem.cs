using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using HOPE.Util;
using System.Runtime.Serialization;

namespace HOPE.Types
{
	/// <summary>
	/// Defnition of code system by "name" and a list of concept.
	/// Concepts are languge dependant so two objects with the same code system, but with two
	/// different language has to exxist.
	/// </summary>
	[Serializable]
	[DataContract]
	public class CodeSystem
	{
		/// <summary>
		/// One instance per language: the same name can appear in several instances, one for each
		/// language's concepts.
		/// </summary>
		[DataMember]
		public string name = "";
		[DataMember]
		public CodeableConcept[] concepts;

		public CodeSystem()
		{
		}

		/// <summary>
		/// Lookup the code in code system.
		/// </summary>
		/// <param name="code"></param>
		/// <returns>CodeableConcept or NULL not found.</returns>
		public virtual CodeableConcept Lookup(Code code)
		{
			return this.Lookup( code?.code);
		}

		/// <summary>
		/// Lookup the code in code system.
		/// </summary>
		/// <param name="code"></param>
		/// <returns>CodeableConcept or NULL not found.</returns>
		public virtual CodeableConcept Lookup(string code)
		{
			// concepts may be null, which gives null; lookup matches on the code string alone.
			return CodeableConcept.Lookup( concepts, code);
		}

		/// <summary>
		/// Lookup a concept in CS. Makes a safe return for NULL and empty code systems.
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public virtual CodeableConcept SafeLookup(Code code)
		{
			// SafeLookup never returns null for a non-null code. An unknown code yields a
			// stand-alone concept whose text is the raw code, e.g. "XYZ" displays as "XYZ".
			var concept = Lookup(code);

			if (concept == null && code != null)
			{
				concept = new CodeableConcept();
				concept.coding = code.Clone();
				concept.text = concept.coding.code;
			}
			else
			{
			}

			return concept;
		}

		public virtual string Text(Code code)
		{
			// Precondition: code must not be null, since SafeLookup returns null for it.
			return this.SafeLookup(code).text;
		}

		/// <summary>
		/// Set the value (add or set new concepts
		/// </summary>
		/// <param name="cc"></param>
		public virtual void Set(CodeableConcept cc)
		{
			ArrayExtensions.Set(ref concepts, cc);
		}

		public virtual void Append(CodeSystem cs)
		{
			ArrayExtensions.AddRange(ref concepts, cs?.concepts);
		}
	}
}
