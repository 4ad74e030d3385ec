using System.Collections.Generic;
using ZALTANO;

namespace ZALTANO
{
  /// <summary>
  /// Allow searching for several rows in a PropertyMatrix with the same key.
  /// Will try to find row with key in the specified column
  /// </summary>
  public class PropertyMatrixIndex
  {
    /// <summary>
    /// The index is a snapshot of row positions. Call reindex after the matrix changes.
    /// </summary>
    protected PropertyMatrix m_mtx;
    protected string m_field;
    protected int m_field_idx = -1;
    protected Dictionary<string, List<int>> m_index = new Dictionary<string, List<int>>();

    /// <summary>
    /// Search for rows with key in requested 
    /// </summary>
    /// <param name="mtx">PropertyMatrix to search in</param>
    /// <param name="field">field name containing key</param>
    public PropertyMatrixIndex(PropertyMatrix mtx, string field)
    {
      m_mtx = mtx;
      m_field = field;
      reindex();
    }

    public PropertyMatrixIndex(PropertyMatrix mtx, int field_idx)
    {
      m_mtx = mtx;
      m_field_idx = field_idx;
      reindex();
    }

    public void reindex()
    {
      m_index.Clear();
      // A name is resolved once by exact spelling and the position is kept for later reindex
      // calls. If the name is not found, the index stays empty.
      if (m_field_idx < 0)
        m_field_idx = m_mtx.column_index(m_field);
      if (m_field_idx >= 0)
      {
        // The key is the cell text, so rows whose cell is missing are indexed under "".
        for (int row = 0; row < m_mtx.rowCount; row++)
          add_to_index(m_mtx[m_field_idx, row], row); 
      }
    }

    protected void add_to_index(string key_val, int row)
    {
      if (!m_index.ContainsKey(key_val))
      {
        List<int> rows = new List<int>();
        rows.Add(row);
        m_index.Add(key_val, rows);
      }
      else
      {
        m_index[key_val].Add(row);
      }
    }

    /// <summary>
    /// Find rows with key value
    /// </summary>
    /// <param name="key_value">The key value</param>
    /// <returns>A PropertyMatrix containing rows which match criteria</returns>
    public PropertyMatrix find(string key_value)
    {
      PropertyMatrix r = new PropertyMatrix();
      List<int> rows = find_rows(key_value);
      // Rows are appended in ascending order, with the columns of the source.
      foreach (int row in rows)
        r.Add(m_mtx, row);
      return r;
    }

    /// <summary>
    /// Find rows with key value
    /// </summary>
    /// <param name="key_value">The key value</param>
    /// <returns>A list of row indices which match criteria</returns>
    public List<int> find_rows(string key_value)
    {
      // A null key gives a new empty list. Other hits return the list held by the index, so
      // changing it changes the index.
      if (key_value != null)
      {
        List<int> rows;
        if (m_index.TryGetValue(key_value, out rows))
          return rows;
      }
      return new List<int>();
    }

    /// <summary>
    /// How many rows are identified by the supplied key value
    /// </summary>
    public int Count(string key_value)
    {
      return find_rows(key_value).Count;
    }

    /// <summary>
    /// Is there at least one row identified by the supplied key value
    /// </summary>
    public bool ContainsKey(string key_value)
    {
      // Unlike find_rows, a null key makes the dictionary throw ArgumentNullException.
      return m_index.ContainsKey(key_value);
    }

    
    /// <summary>
    /// Find the first row with matching key value
    /// </summary>
    /// <param name="key_value">Key value</param>
    /// <returns>Handle to row. Null if not found</returns>
    public PropertyMatrixHdl find_one_row(string key_value)
    {
     List<int> rows = find_rows(key_value);
     if (rows.Count > 0)
       return new PropertyMatrixHdl(m_mtx, rows[0]);
      return null;
    }

    /// <summary>
    /// Find first  row with matching key value, then find the value in a specified field
    /// </summary>
    /// <param name="key_value">Key value</param>
    /// <param name="field_name">Field name</param>
    /// <returns>Field value in the first matching row. Empty if row or column doesn't exist</returns>
    public string find_one_value(string key_value, string field_name)
    {
      PropertyMatrixHdl hdl = find_one_row(key_value);
      if (hdl!= null)
        return hdl[field_name];
      return "";
    }

    /// <summary>
    /// Returns keys found in more than one row, in dictionary enumeration order.
    /// </summary>
    public List<string> find_duplicates()
    {
      List<string> l = new List<string>();
      foreach (var p in m_index)
      {
        if (p.Value.Count > 1)
          l.Add(p.Key);        
      }
      return l;
    }
  }
}
