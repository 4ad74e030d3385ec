/*
 * Fills a combo box with the concepts of a code system, shows each concept by its text, selects an
 * entry from a Code through the system's Lookup and returns the coding of the selected concept.
 */
using System.Windows.Forms;
using HOPE.Types;

namespace ZALTANO
{
	public class
	CodeSystemComboCtrler : ComboCtrler<CodeableConcept>
	{
		protected CodeSystem m_codesys;
		public
		CodeSystemComboCtrler(ComboBox cb)
			: base(cb)
		{}

		public virtual void
		SetSelectedItem(Code code)
		{
			CodeableConcept cc = m_codesys?.Lookup(code);

			// A non-null code with no matching concept is shown as its raw code text instead of a
			// selection.
			if (cc == null && code != null) m_view.Text = code.code;
			else base.SetSelectedItem(cc); 
		}

		public virtual void
		SetItems(CodeSystem sys, string null_item = null)
		{
			m_codesys = sys;
			SetItems(m_codesys?.concepts, null_item);
		}

		public override string
		GetDisplayText(CodeableConcept t)
		{
			return t.text;
		}

		public Code
		SelectedCode()
		{
			Code code = null;
			CodeableConcept cc = SelectedItem();
			if (cc != null) code = cc.coding;
			return code;
		}
	}
}
