using System.Collections.Generic;
using HOPE.Types;
using ZALTANO;

namespace HOPE.Util
{
	//	Class representing a multi language version of codesystem
	public class MultiLanguageCodeSystem
	{

		public MultiLanguageCodeSystem()
		{
		}

		//Codesystem for a given language
		protected Dictionary<string, CodeSystem> m_codesystems = new Dictionary<string, CodeSystem>();

		/// <summary>
		/// Keyed by language.code; a null language throws.
		/// </summary>
		public virtual CodeSystem GetCodeSystem(Code language)
		{
			return m_codesystems.Lookup(language.code);
		}

		//Lookup a given code in a given language
		public virtual CodeableConcept Lookup(Code code, Code language)
		{
			var cs = GetCodeSystem(language);
			return cs?.Lookup(code);
		}

		//Lookup a code and return first cable concept if not found return the default using the code
		public virtual CodeableConcept SafeLookup(Code code, Code language)
		{
			// Never returns null; an unknown code or language gives a concept built from the code
			// itself.
			var cc = Lookup(code, language);
			if (cc == null) cc = new CodeableConcept(code);
			return cc;
		}

		public bool HasLanguage(Code language)
		{
			return m_codesystems.ContainsKey(language.code);
		}
		public void SetCodeSystem(CodeSystem cs, Code language)
		{
			// Replaces any code system already stored for that language.
			m_codesystems[language.code] = cs;
		}

		public void Set(CodeableConcept cc, Code language)
		{
			CodeSystem cs;
			// Creates the language's code system on first use, so Set needs no prior
			// SetCodeSystem.
			if(!m_codesystems.TryGetValue(language.code, out cs))
			{
				cs = new CodeSystem();
				m_codesystems[language.code] = cs;
			}
			cs.Set(cc);
		}

	}
}
