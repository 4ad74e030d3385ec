using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZALTANO
{
	/// <summary>
	/// A text table for monospace printing: a header line of column names, then one line per row.
	/// Each cell is cut or padded to its column width and the columns are joined by Separator, so
	/// column c starts at character ColumnPositions[c].
	/// </summary>
	public class PrintMatrix
	{
		public string[] ColumnNames;
		public int[] ColumnWidths;
		public string Separator = " | ";
		private List<string[]> m_rows = new List<string[]>();

		public PrintMatrix(int columns, int rows = 0)
		{
			ColumnNames = new string[columns];
			ColumnWidths = Enumerable.Repeat(10, columns).ToArray();
			for (int r = 0; r < rows; r++) AppendRow();
		}

		public PrintMatrix(string[] column_names, int rows) : this(column_names.Length, rows)
		{
			Array.Copy(column_names, ColumnNames, column_names.Length);
		}

		public int RowCount => m_rows.Count;

		public int[] ColumnPositions
		{
			get
			{
				var pos = new int[ColumnWidths.Length];
				for (int c = 1; c < pos.Length; c++)
					pos[c] = pos[c - 1] + ColumnWidths[c - 1] + Separator.Length;
				return pos;
			}
		}

		public string this[int col, int row]
		{
			get { return m_rows[row][col]; }
			set { m_rows[row][col] = value; }
		}

		public void AppendRow()
		{
			m_rows.Add(new string[ColumnNames.Length]);
		}

		/// <summary>
		/// Each column gets the width of its longest cell or name.
		/// </summary>
		public void AdjustColumnWidthsToContent()
		{
			for (int c = 0; c < ColumnWidths.Length; c++)
				ColumnWidths[c] = m_rows.Select(r => r[c]).Append(ColumnNames[c]).Max(s => s?.Length ?? 0);
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			foreach (var line in m_rows.Prepend(ColumnNames))
			{
				var cells = line.Select((s, c) => (s ?? "").PadRight(ColumnWidths[c]).Substring(0, ColumnWidths[c]));
				sb.AppendLine(string.Join(Separator, cells).TrimEnd());
			}
			return sb.ToString();
		}
	}
}
