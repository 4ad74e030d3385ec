/*
 * Lists the entries of a PropertyMatrix in a ListView and reads each cell from the row handle by
 * the matrix field name at the same column index. The header captions default to those field names
 * when none are given.
 */
using System.Windows.Forms;

namespace ZALTANO
{
	public class
	PropertyMatrixListController : ListCtrler<PropertyMatrixHdl>
	{
		protected string[] MtxFields = new string[0];
		
		public PropertyMatrixListController(
		                                    ListView view, 
		                                    string[] mtxFields, 
		                                    string[] headerFields)
		: base(view)             
		{
			
			MtxFields = mtxFields;
			if (headerFields == null || headerFields.Length == 0)
				HeaderFields = MtxFields;
			else
				HeaderFields = headerFields;
		}

		public virtual void
		set(PropertyMatrix mtx)
		{
			base.set(mtx.ToList());
		}

		protected override string 
		GetField(PropertyMatrixHdl x, string headerFieldName, int headerField_idx)
		{
			// Column j shows field MtxFields[j], so each header column needs a field at the same
			// index.
			return x[MtxFields[headerField_idx]];
		}
	}
}
