/*
 * Parses one text row into an optional name/value pair, keeping the raw row so ToString can write
 * non-property rows back unchanged.
 */
using System;

namespace ZALTANO {
  public class PropertyItem {
    public string Name     { get; protected set; } = null;
    public string Value    { get; protected set; } = "";
    public string Text     { get; protected set; } = "";

    public PropertyItem(string row=null) {
      SetFromRow(row);
    }

    public bool Matches(string name,bool ignoreCase) {
      return IsProperty && 0==string.Compare(Name,name,ignoreCase);
    }

    public bool IsProperty => Name!=null;

    public void SetName(string name) {
      Name = name;
    }
    public void SetValue(string value) {
      Value = value;
    }
    public virtual void SetFromRow(string row) {
      Text = row;
      // Null rows, rows under two characters and rows starting with "!", "#" or "//" leave Name
      // null, so IsProperty is false.
      if(row?.Length>=2) {
        if(!row.StartsWith("!")&&!row.StartsWith("#")&&!row.StartsWith("//")) {
          // Splitting into at most two parts keeps later '=' in the value: "a = b=c" gives Name
          // "a", Value "b=c".
          var kv = row.Split("=".ToCharArray(),2);
          if(kv.Length==2) {
            Name = kv[0].Trim();
            Value = kv[1].Trim();
          }
        }
      }
    }

    public override string ToString() {
      var s = "";
      if(IsProperty)   s = Name+" = "+Value;
      else              s = Text;
      return s;
    }
  }
}
