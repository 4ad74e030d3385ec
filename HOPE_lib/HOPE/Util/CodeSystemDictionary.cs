using System.Collections.Generic;
using HOPE.Types;
using ZALTANO;
namespace HOPE.Util
{
    /// <summary>
    /// Class for looking up codeable concepts by code.
    /// </summary>
    public class CodeSystemDictionary
    {
        protected Dictionary<string, CodeableConcept> m_concepts = new Dictionary<string, CodeableConcept>();

        public CodeSystemDictionary(CodeSystem code_system)
        {
            // Set replaces all concepts; the dictionary holds only this code system's concepts.
            Set(code_system?.concepts);
        }

        /// <summary>
        /// Lookup text for a concept
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public virtual string LookupText(Code code)
        {
            return LookupText(code?.code);
        }

        /// <summary>
        /// Lookup text for a concept by code
        /// </summary>
        /// <param name="code">Code in code system</param>
        /// <returns>Code text</returns>
        /// <remarks>Returns null if code is not found.</remarks>
        public virtual string LookupText(string code)
        {
            return m_concepts.Lookup(code)?.text;
        }

        /// <summary>
        /// Lookup text for a concept
        /// </summary>
        /// <param name="code">Concept</param>
        /// <remarks>Returns null if code is null.</remarks>
        /// <returns>Text for concept or the code text if concept was not found. </returns>
        public virtual string SafeLookup(Code code)
        {
            // Falls back to the raw code string, so a known Code never yields null here.
            var s = LookupText(code);
            if (s == null && code != null)
                s = code.code;
            return s;
        }

        /// <summary>
        /// Set the codes for this dictionary by overwriting.
        /// </summary>
        /// <param name="concepts">Codeable concepts</param>
        public void Set(CodeableConcept[] concepts)
        {
            // Clearing first drops codes absent from the new array.
            m_concepts.Clear();
            // Duplicate codes keep the last concept. A null coding throws NullReferenceException,
            // and a null code throws ArgumentNullException.
            foreach (var concept in concepts.Items())
                m_concepts[concept.coding.code] = concept;
        }
    }
}
