using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZALTANO
{
  /// <summary>
  /// Column-oriented table of strings. Each column is a list keyed by its lowercased name, and
  /// column_names keeps the spelling first used. Columns may be shorter than rowCount, and missing
  /// cells read as "".
  /// </summary>
  public class PropertyMatrix : Assert
  {
    protected enum FileType
    {
      None,
      TAB
    } ;

    public const string cnTab = "\t";
    public const string cnNl =  "\n";
    public const string cnCr =  "\r";

    public const string cnTabEsc = "<tab>";
    public const string cnNlEsc = "<nl>";
    public const string cnCrEsc = "<cr>";

    // ***********************************************************************************
    private Dictionary<string, List<string>> m_data = new Dictionary<string, List<string>>();
    /// <summary>
    /// After Share, data, column_names and the row count all come from the original, so writes
    /// through this object change the original.
    /// </summary>
    protected Dictionary<string, List<string>> data { get { return m_original == null ? m_data : m_original.data; } }

    // ***********************************************************************************
    private List<string> m_column_names = new List<string>();
    public virtual List<string> column_names { get { return m_original == null ? m_column_names : m_original.column_names; } }

    // ***********************************************************************************
    private int m_row_count = 0;
    public virtual int rowCount { get { return m_original == null ? m_row_count : m_original.rowCount; } }
    
    // ***********************************************************************************
    private PropertyMatrix m_original = null;
    public  String Filename = "";
    public DateTime LastWriteTime = DateTime.MinValue;
    protected FileType m_filetype = FileType.None;
    protected bool m_has_header_row = true;

    public PropertyMatrix()
    {
    }

    public PropertyMatrix(string[] x)
    {
      Set(x);
    }

    public PropertyMatrix(PropertyMatrix x)
    {
      Set(x);
    }

    public PropertyMatrix(string csv_filename)
    {
      loadTab(csv_filename);
    }

    public static PropertyMatrix LoadTabFile(string filename)
    {
      PropertyMatrix r = new PropertyMatrix();
      r.loadTab(filename);
      return r;
    }

    /// <summary>
    /// Each line is a field name followed by its values, so "a\t1\t2" sets a[0]="1" and a[1]="2". A
    /// line holding only a name adds no column, because the loop never runs.
    /// </summary>
    public static PropertyMatrix LoadFlippedTabFile(string filename)
    {
      PropertyMatrix r = new PropertyMatrix();
      StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("iso-8859-1"));
      string line;  
      while ((line = sr.ReadLine()) != null) 
      {
        string[] s = line.Split('\t');
        if (s.Length >= 1)
        {
          string field = s[0];
          for (int i = 0; i < (s.Length-1); i++)
            r[field, i] = s[i+1];
        }
      }
      sr.Close();
      return r;
    }

    #region access

    // ***********************************************************************************
    public virtual int columnCount { get { return column_names.Count; } }


    // ***********************************************************************************
    public virtual List<string> column(string field)
    {
      // The key is lowercased, so "Name" and "name" find the same column. Callers treat a null
      // result as a missing column.
      return data.Lookup(field.ToLower());
    }

    // ***********************************************************************************
    public virtual int column_index(string field)
    {
      // This matches the stored spelling exactly, unlike column(), and returns -1 when no name
      // matches.
      return column_names.IndexOf(field);
    }

    // ***********************************************************************************
    public virtual List<string> column2(string field)
    {
      List<string> l = column(field);
      if (l == null)
      {
        insert_column(field);
        l = column(field);
      }
      return l;
    }


    // ***********************************************************************************
    protected void set_row_count(int i)
    {
      if (m_original == null)
        m_row_count = i;
      else
        m_original.set_row_count(i);
    }

    // ***********************************************************************************
    public virtual void Add(string field, string value)
    {
      // The value goes after this column's last value, not at rowCount, so columns of different
      // lengths stay different.
      List<string> c = column(field);
      if (c == null)
        this[field, 0] = value;
      else
        this[field, c.Count] = value;
    }

    // ***********************************************************************************
    public virtual string this[string field]
    {
      // The single-argument indexer always addresses row 0.
      get { return this[field, 0]; }
      set { this[field, 0] = value; }
    }

    // ***********************************************************************************
    public virtual bool has(string field, int row)
    {
      List<string> l = column(field);
      return (l != null) && (row < l.Count) && (row >= 0);
    }

    // ***********************************************************************************
    public virtual bool has(string field)
    {
      return has(field, 0);
    }

    // ***********************************************************************************
    public virtual string this[string field, int row]
    {
      get
        {
          // Missing columns, out-of-range rows and null cells all read as "". The getter never
          // creates a column.
          string r = "";
          List<string> l = column(field);
          if ((l != null) && (row < l.Count) && (row >= 0))
          {
            r = l[row];
            if (r == null)
              r = "";
          }
          return r;
        }
    
      set
        {
          // Creates the column if needed and pads it with "" up to row. Setting row 3 in an empty
          // column gives ["", "", "", value].
          List<string> l = insert_column(field);
          while (l.Count <= row)
            l.Add("");
          l[row] = value;
          set_row_count( Math.Max(row + 1, rowCount));
        }
    }

    // ***********************************************************************************
    /// <summary>
    /// indexed access to matrix
    /// </summary>
    /// <param name="col">column index</param>
    /// <param name="row">row index</param>
    /// <returns>value at requested location</returns>
    public virtual string this[int col, int row]
    {
      // Positions follow column_names order. An out-of-range col reads "" and ignores writes.
      get { if ((col >= 0) && (col < columnCount)) return this[column_names[col], row]; else return ""; }
      set { if ((col >= 0) && (col < columnCount)) this[column_names[col], row] = value; }
    }

    // ***********************************************************************************
    public virtual List<string> insert_column(string name)
    {
      // Adding "Name" when "name" exists returns the existing list and adds no second entry to
      // column_names.
      List<string> l =  column(name);
      if (l == null)
      {
        l = new List<string>(); 
        data.Add(name.ToLower(), l);
        column_names.Add(name);
      }
      return l;
    }
    // insert several columns 
    // ***********************************************************************************
    public virtual void insert_columns(IEnumerable<string> column_names)
    {
      foreach (string s in column_names)
        insert_column(s);
    }

    // ***********************************************************************************
    public virtual void Clear()
    {
      data.Clear();
      column_names.Clear();
      set_row_count(0);
    }

    // ***********************************************************************************
    public virtual bool remove_column(string name)
    {
      // Removes every spelling that matches case-insensitively, to agree with the lowercased key
      // in data.
      column_names.RemoveAll(c => c.ToLower() == name.ToLower());
      return data.Remove(name.ToLower());
    }

    // ***********************************************************************************
    public virtual void remove_row(int idx)
    {
      foreach (string name in column_names)
      {
        List<string> col = column(name);
        // Columns no longer than idx are skipped. The row count still drops by one, even for an
        // idx at or past rowCount.
        if (col.Count > idx)
          col.RemoveAt(idx);
      }
      set_row_count(rowCount - 1);
    }

    // ***********************************************************************************
    public virtual void set_column_values(string column_name, IList<string> values)
    {
      // Values are appended after existing ones. A null or empty list creates no column;
      // set_column_values2 inserts it first.
      if (values != null)
      {
        foreach (string value in values)
          Add(column_name, value);
      }
    }

    // ***********************************************************************************
    // insert column if necessary
    // 
    public virtual void set_column_values2(string column_name, IList<string> values)
    {
      insert_column(column_name);
      set_column_values(column_name, values);
    }

    #endregion

    #region export

    // ***********************************************************************************
    public virtual string toCSV(List<string> fields, bool include_header)
    {
      // Cells are escaped by unTabify, so each row stays one line whatever it contains.
      StringBuilder s = new StringBuilder();
      if (include_header)
        s.AppendLine(CSV_header_row(fields));
      for (int i = 0; i < rowCount; i++)
        s.AppendLine(CSV_content_row(fields, i));
      return s.ToString();
    }

    public virtual string toCSV()
    {
      return toCSV(column_names, true);
    }

    // ***********************************************************************************
    public virtual string CSV_content_row(List<string> fields, int row_idx)
    {
      return CSVrow(content_row(fields, row_idx));
    }

    // ***********************************************************************************
    public virtual string CSV_header_row(List<string> fields)
    {
      return CSVrow(fields);
    }

    // ***********************************************************************************
    public virtual List<string> content_row(List<string> fields, int row_idx)
    {
      List<string> l = new List<string>();
      foreach (string field in fields)
        l.Add(this[field, row_idx]);
      return l;
    }

    // ***********************************************************************************
    protected virtual string CSVrow(List<string> list)
    {
      StringBuilder r = new StringBuilder();
      for (int i = 0; i < list.Count; i++)
      {
        if (i > 0)
          r.Append(cnTab);
        r.Append(unTabify(list[i]));
      }
      return r.ToString();
    } 

    #endregion

    #region io

    // ***********************************************************************************

    public static string unTabify(string s)
    {
      // Tabify undoes these three replacements to restore the original characters.
      string r = s.Replace(cnTab, cnTabEsc);
      r = r.Replace(cnNl, cnNlEsc);
      r = r.Replace(cnCr, cnCrEsc);
      return r;
    }

    public static string Tabify(string s)
    {
      string r = s.Replace(cnTabEsc, cnTab);
      r = r.Replace(cnNlEsc, cnNl);
      r = r.Replace(cnCrEsc, cnCr);
      return r;
    }

    public static string Clean(string s)
    {
      string[] cleans = { cnTab, cnNl, cnCr};
      // Null input returns null. Tabs and line breaks are removed anywhere in the string, not only
      // at the ends.
      string r = s?.Trim();
      foreach(string clean in cleans)
        r = r?.Replace(clean, "");
      return r;
    }

    // ***********************************************************************************
    /// <summary>
    /// Load tab separated text produced by tabEdit
    /// </summary>
    public virtual bool Set(string csv_string)
    {
      // parse the string
      StringReader sr = new StringReader(csv_string);
      var r = Set(sr);
      sr.Close();
      return r;
    }

    public virtual bool Set(TextReader sr, bool has_header_row)
    { 
      m_has_header_row = has_header_row;
      return Set(sr);
    }

    public virtual bool Set(TextReader sr)
    {
      // Clear comes first so the table holds only the parsed text. While sharing, this clears the
      // original.
      Clear();
      // Always returns true. Width mismatches are only reported through add_error.
      bool is_ok = true;
      string line;
      string[] headers = new string[0];
      int row = -1;
      while ((line = sr.ReadLine()) != null)
      {
        // Row -1 marks the first line. Without a header row, columns are named "0", "1", ... and
        // the first line becomes row 0. The first line fixes the column count for all rows.
        if (row == -1) // this is the header
        {
          if (m_has_header_row)
            headers = split(line);     // convert line to headers
          else
          {
            // No header row, but need something in ss
            row = 0;
            string[] ss = split(line);
            headers = new string[ss.Length];
            for (int i = 0; i < headers.Length; i++)
              headers[i] = i.ToString(); // just to avoid generating errors
            SetRow(headers, ss, row);
          }
        }
        else
        {
          string[] ss = split(line);
          SetRow(headers,ss,row);
        }
        row++;
      }
      return is_ok;
    }

    // ***********************************************************************************
    protected virtual void SetRow(string[] headers, string[] ss, int row)
    {
      if (headers.Length != ss.Length)
        add_error("Number of element differs from header. Line "+(row+2).ToString());
      // Cells beyond the header are dropped, and a short line leaves the remaining columns
      // shorter.
      int cell_count = Math.Min(headers.Length, ss.Length);
      for (int j = 0; j < cell_count; j++)
      {
        // Trimming happens before unescaping, so escaped whitespace survives: " <tab>x " becomes
        // "\tx".
        this[headers[j], row] = Tabify(ss[j].Trim());
      }
    }

    // ***********************************************************************************
    protected virtual string[] split(string line)
    {
      char[] sep = { '\t' };
      return line.Split(sep);
    }


    /// <summary>
    /// Load a csv file
    /// </summary>
    /// <param name="filename">CSV filename</param>
    [Obsolete("Use loadTab")]
    public virtual bool loadCSV(string filename)
    {
      return loadTab(filename, true);
    }

    public virtual bool loadTab(string filename)
    {
      return loadTab(filename, true);
    }

    public virtual bool loadTab(string filename, bool has_header_row)
    {
      Filename = filename;
      m_filetype = FileType.TAB;
      m_has_header_row = has_header_row;
      return Reload();
    }

    /// <summary>
    /// Save as CSV file
    /// </summary>
    /// <param name="filename">Filename</param>
    /// <returns>success</returns>
    public virtual bool saveCSV(string filename)
    {
      Filename = filename;
      // Written in ISO-8859-1, the encoding Reload reads with. The encoder replaces characters
      // outside that code page.
      StreamWriter sw = new StreamWriter(filename, false, Encoding.GetEncoding("iso-8859-1"));
      string csv = toCSV();
      sw.Write(csv);
      sw.Close();
      // Records the new write time so the next Sync does not reload this object's own save.
      mark();
      return true;
    }
    /// <summary>
    /// Save as CSV using original file name
    /// </summary>
    /// <returns>success</returns>
    public virtual bool saveCSV()
    {
      return saveCSV(Filename);
    }
    /// <summary>
    /// save as nv file, using original filename
    /// </summary>
    public virtual bool saveNv()
    {
      return saveCSV(Filename);
    }

    public bool IsDeleted 
    {
      get { return !File.Exists(Filename); }
    }

    public bool IsTouched
    {
      // Any difference from the recorded time counts, whether the file is newer or older.
      get { return File.GetLastWriteTime(Filename) != LastWriteTime; }
    }

    protected void mark()
    {
      LastWriteTime = File.GetLastWriteTime(Filename);
    }

    /// <summary>
    /// Returns true when the table was cleared or reloaded. Returns false when nothing changed or
    /// the reload failed.
    /// </summary>
    public bool Sync()
    {
      if (IsDeleted)
      {
        Clear();
        return true;
      } 
      else if (IsTouched)
        return Reload();
      else
        return false;
    }

    public bool Reload()
    {
      try
      {
        // The time is recorded before reading, so a write landing during the read leaves a newer
        // timestamp and the next Sync reloads.
        mark();
        StreamReader sr = new StreamReader(Filename, Encoding.GetEncoding("iso-8859-1"));
        string csv = sr.ReadToEnd();
        sr.Close();

        // Only TAB is parsed. FileType.None reads the file and then returns false.
        switch(m_filetype)
        {
          case FileType.TAB:
            return Set(csv);
        }
        return false;
      }
      catch (Exception)
      {
        // Any failure, including a missing file, reports the filename and returns false.
        add_error(Filename);
        return false;
      }      
    }

    #endregion

    #region property tag string

    /// <summary>
    /// Access an entry in a string array, and return "" if outside index
    /// </summary>
    protected string get(int idx, string[] x)
    {
      // Only indices past the end return "".
      if (idx < x.Length)
        return x[idx];
      return "";
    }

    /// <summary>
    /// convert the string array to the object, used when serializing
    /// </summary>
    /// <param name="x">Array of strings</param>
    public virtual bool Set(string[] x)
    {
      // Format is name, count, then count values, repeated. {"a","2","x","y"} gives a = [x, y].
      // The table is not cleared first, and any malformed input clears everything and returns
      // false.
      try
      {
        int idx = 0;
        while (idx < x.Length)
        {
          string field = x[idx++];
          int cntval = int.Parse(x[idx++]);

          for (int i = 0; i < cntval; i++)
            this[field, i] = x[idx++];
        }
        return true;
      }
      catch (Exception)
      {
        Clear();
        return false;
      }
    }

    /// <summary>
    /// Convert this to a string array, used when storing
    /// </summary>
    public virtual string[] toArr()
    {
      // Inverse of Set(string[]). Each column keeps its own length.
      List<string> r = new List<string>();
      foreach(string field in column_names)
      {
        List<string> list = column(field);
        r.Add(field);
        r.Add(list.Count.ToString()); // number of entries in list
        r.AddRange(list);
      }
      return r.ToArray();
    }

    // ***********************************************************************************
    /// <summary>
    /// Add another PropertyMatrix to the end of this
    /// </summary>
    /// <param name="mtx">PropertyMatrix to Add</param>
    public virtual void Add(PropertyMatrix mtx)
    {
      for (int i = 0; i < mtx.rowCount; i++)
      {
        Add(mtx, i);
      }
    }

    // ***********************************************************************************
    /// <summary>
    /// Add a row of PropertyMatrix to the end of this
    /// </summary>
    /// <param name="mtx">PropertyMatrix to Add row of</param>
    /// <param name="row">Row to be added to the end</param>
    public virtual void Add(PropertyMatrix mtx, int row)
    {
      // The row is appended at the current rowCount. Columns absent from mtx stay shorter there.
      int r = rowCount;
      foreach (string field in mtx.column_names)
        this[field, r] = mtx[field, row];
    }

    // ***********************************************************************************
    /// <summary>
    /// Overwrite field values with those of another PropertyMatrix
    /// </summary>
    /// <param name="mtx">PropertyMatrix - values will be drawn from this</param>
    public void Merge(PropertyMatrix mtx)
    {
      // Row i overwrites row i. Columns not in mtx and rows past mtx.rowCount keep their values.
      for (int i = 0; i < mtx.rowCount; i++)
        foreach (string field in mtx.column_names)
          this[field, i] = mtx[field, i];
    }

    // ***********************************************************************************
    /// <summary>
    /// Make a deep copy of all PropertyMatrix fields
    /// </summary>
    /// <returns>A copy of this</returns>
    public virtual PropertyMatrix Clone()
    {
      PropertyMatrix r = new PropertyMatrix();
      r.Set(this);
      return r;
    }

    // ***********************************************************************************
    /// <summary>
    /// Make a deep copy of some fields
    /// </summary>
    /// <param name="columns">fields to be copied</param>
    /// <returns>a copy of selected fields</returns>
    public virtual PropertyMatrix Copy(IEnumerable<string> columns)
    {
      PropertyMatrix r = new PropertyMatrix();
      // Every listed column comes back padded to rowCount. A column missing here is created in the
      // copy with "" cells.
      for (int i = 0; i < rowCount; i++)
        foreach (string column in columns)
          r[column, i] = this[column, i];
      return r;
    }

    // ***********************************************************************************
    /// <summary>
    /// Make a deep copy of all fields
    /// </summary>
    /// <returns>a copy of all fields</returns>
    public virtual PropertyMatrix Copy()
    {
        return Copy(column_names);
    }

    // ***********************************************************************************
    /// <summary>
    /// Set this to be a deep copy of the arguments
    /// </summary>
    /// <param name="p">Property matrix to be copied</param>
    public virtual void Set(PropertyMatrix p)
    {
      // The row count becomes the longest copied column, not p.rowCount.
      Clear();
      foreach (string field in p.column_names)
      {
        List<string> list = insert_column(field);
        list.AddRange(p.column(field));
        set_row_count(Math.Max(rowCount, list.Count));
      }
    }

    // ***********************************************************************************
    /// <summary>
    /// Use the other object's data as source rather than local storage
    /// </summary>
    /// <param name="p">Source of data</param>
    public virtual void Share(PropertyMatrix p)
    {
      // Nothing is copied; reads and writes go straight to p. Passing null returns to local
      // storage.
      m_original = p;
    }

    // ***********************************************************************************
    /// <summary>
    /// Compare existence and content. Column and row order matter
    /// </summary>
    /// <param name="p">other PropertyMatrix to be compared</param>
    /// <returns>True if existence and content are equal </returns>
    public bool Equals(PropertyMatrix p)
    {
      // Columns are compared by position, so equal columns in another order compare unequal. A
      // missing cell equals "".
      if (p.rowCount != rowCount) return false;
      if (p.columnCount != columnCount) return false;
      for (int i = 0; i < rowCount; i++)
      {
        for (int j = 0; j < columnCount; j++)
          if (!p[column_names[j],i].Equals(this[column_names[j], i]))
            return false;
      }
      return true;
    }

    // ***********************************************************************************
    /// <summary>
    /// Find row which contains value in field
    /// </summary>
    /// <param name="field">column where entry will be looked for</param>
    /// <param name="value">value to look for</param>
    /// <returns>Index of row, -1 if not found</returns>
    public int find_row(string field, string value)
    {
      return find_row(field, value, StringComparison.InvariantCulture);
    }

    // ***********************************************************************************
    /// <summary>
    /// Find row which contains value in field
    /// </summary>
    /// <param name="field">column where entry will be looked for</param>
    /// <param name="value">value to look for</param>
    /// <param name="comparsion">type of comprision</param>
    /// <returns>Index of row, -1 if not found</returns>
    public int find_row(string field, string value, StringComparison comparsion)
    {
      // For a missing field every cell reads "", so searching for "" returns 0 whenever there are
      // rows.
      for (int i = 0; i < rowCount; i++)
        if (this[field, i].Equals(value, comparsion)) 
          return i;
      return -1;
    }

    // ***********************************************************************************
    /// <summary>
    /// Return a list of handles to rows. Use a handle to access values in a particular row.
    /// </summary>
    /// <returns>List of handles</returns>
    public virtual List<PropertyMatrixHdl> ToList()
    {
      List<PropertyMatrixHdl> l = new List<PropertyMatrixHdl>();
      for (int i = 0; i < rowCount; i++)
        l.Add(new PropertyMatrixHdl(this, i));
      return l;
    }

    // ***********************************************************************************
    // Return the value of the column with the specified name in the specified row
    // 
    public virtual string Get(string field, int row)
    {
      return this[field, row];
    }

    // ***********************************************************************************
    // Tries to find a column named field.suffix, then field, then any column that begins with field.
    // Only checks for existence of value not emptyness. So will potentially return an empty value.
    // 
    public virtual string Get(string field, int row, string suffix, bool accept_empty_values = true)
    {
      string r = "";
      bool found = false;
      // A null suffix gives "field.". Get("price", 0, "eur") tries "price.eur", then "price", then
      // the first column whose stored name starts with "price.". That last match is taken even
      // when empty.
      String ext_field = field + "." + (suffix != null ? suffix : "");
      if (!found && has(ext_field))
      {
        r = this.Get(ext_field, row);
        found = !String.IsNullOrEmpty(r) | accept_empty_values;
      }
      if (!found && has(field))
      {
        r = this.Get(field, row);
        found = !String.IsNullOrEmpty(r) | accept_empty_values;
      }
      if (!found)
      {
        ext_field = field + ".";
        foreach (string column in column_names)
        {
          if (column.StartsWith(ext_field))
          {
            r = this.Get(column, row);
            break;
          }
        }
      }
      return r;
    }

    // ***********************************************************************************
    // return a list of handles to rows. Use a handle to access
    // values in a particular row.
    //
    public List<PropertyMatrixHdl> ToSortedList(Comparison<PropertyMatrixHdl> cmp)
    {
      List<PropertyMatrixHdl> l = ToList();
      l.Sort(cmp);
      return l;
    }

    public List<PropertyMatrixHdl> ToSortedList(IComparer<PropertyMatrixHdl> cmp)
    {
      List<PropertyMatrixHdl> l = ToList();
      l.Sort(cmp);
      return l;
    }


    /// <summary>
    /// Sort by a chosen column in ascending order
    /// use .net sorting routines for numbers
    /// </summary>
    /// <param name="column"></param>
    /// <returns></returns>
    public List<PropertyMatrixHdl> ToSortedList(string column)
    {
      Comparison<PropertyMatrixHdl> cmp = new Comparison<PropertyMatrixHdl>(
        delegate (PropertyMatrixHdl x, PropertyMatrixHdl y)
      {
        // Plain string comparison, so "10" sorts before "9".
        return String.Compare(x[column], y[column]);
      }
      );
      return ToSortedList(cmp);
    }


    #endregion
  }

}
