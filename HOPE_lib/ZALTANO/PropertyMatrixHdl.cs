/*
 * A handle pins one row index to a PropertyMatrix, so every indexer and Get forwards to the matrix
 * at that fixed row, and writes change the shared matrix.
 */
using System.Collections.Generic;

namespace ZALTANO
{
  public class PropertyMatrixHdl
  {
    public int Row;
    public PropertyMatrix Mtx;
    public int TextIdx;

    public PropertyMatrixHdl(PropertyMatrix mtx, int row)
    {
      Mtx = mtx;
      Row = row;
    }

    public virtual string this[string field]
    {
      get { return Mtx[field, Row]; }
      set { Mtx[field, Row] = value; }
    }

    public virtual string Get(string field)
    {
      return Mtx.Get(field, Row);
    }

    public virtual string Get(string field, string suffix)
    {
      return Mtx.Get(field, Row, suffix);

    }

    public virtual string this[int i]
    {
      get { return Mtx[i, Row]; }
      set { Mtx[i, Row] = value; }
    }

    public override string ToString()
    {
      // TextIdx defaults to 0, so this shows the first column; an out-of-range index gives an
      // empty string.
      return this[TextIdx];
    }

    public virtual List<string> column_names { get { return Mtx.column_names; } }
  }

}
