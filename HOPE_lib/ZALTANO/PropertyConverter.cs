namespace ZALTANO {
  using System;
  using System.Collections.Generic;
  using System.Globalization;

  /// <summary>
  /// Provides static methods for converting string type properties into other specific
  /// object types, with lenient check of true/false strings from multiple languages.
  /// 
  /// - Converts boolean properties, taking multiple other meanings of true and false into account 
  /// - Handles typed list properties separated by comma-character. Specifically, it converts comma-separated string to <c>List&lt;string&gt;</c> and <c>List&lt;int&gt;</c>. 
  /// 
  /// Example:
  /// 
  /// Assume that you have config file property with the name "mylist", with value 
  /// 
  /// mylist = Property1, Property2, Property3
  /// 
  /// then a call to ToList with that value
  /// 
  ///  List&lt;string&gt; mylistValue = PropertyConverter.ToList(value);
  ///  
  /// will set mylistValue to a list with the following elements
  /// 
  /// "Property1", "Property2" and "Property3".
  /// </summary>
  public static class PropertyConverter {

    /// <summary>
    /// Matching is exact after lowercasing, with no trimming, so " yes" counts as neither true nor
    /// false.
    /// </summary>
    static string[] true_strings  = {"t","y","1","s","true","yes","sant","on"};
    static string[] false_strings = {"f","n","0","f","false","no","falskt","off"};

    /// <summary>
    /// on_empty is returned for null or empty text and also for unrecognized text, so
    /// BoolValue("maybe", true) is true.
    /// </summary>
    public static bool BoolValue(string val,bool on_empty) {
      bool res = on_empty;
      if (!string.IsNullOrEmpty(val)) {
        if (IsTrue(val)) res = true;
        else if (IsFalse(val)) res = false;
      } 
      return res;
    }

    public static bool IsTrue(string val) {
      if(val!=null) {
        val = val.ToLower();
        foreach(var s in true_strings) if(val.Equals(s)) return true;
      }
      return false;
    }


    public static bool IsFalse(string val) {
      if (val != null) {
        val = val.ToLower();
        foreach (var s in false_strings) if (val.Equals(s)) return true;
      }
      return false;
    }

    [Obsolete("Use BoolString")]
    public static string ToBoolValue(bool val) {
      return BoolString(val);
    }
    public static string BoolString(bool val) {
      return val ? "true" : "false";
    }

    [Obsolete("Use LongValue")]
    public static long IntValue(string val) {
      return LongValue(val);
    }

    [Obsolete("Use LongValue")]
    public static long IntValue(string val,long default_value) {
      return LongValue(val,default_value);
    }

    /// <summary>
    /// -1 is returned on failure, so the input "-1" cannot be told apart from unparsable text.
    /// </summary>
    public static long LongValue(string val) {
      return LongValue(val,-1);
    }

    public static long LongValue(string val,long default_value) {
      long res = 0;
      if (!Int64.TryParse(val,out res)) res = default_value;
      return res;
    }

    public static int ToInt(string val, int default_value) {
      if(Int32.TryParse(val, out int res)) { 
        return res;
      } else {
        return default_value;
      }
    }

    /// <summary>
    /// Unlike ToDecimal(string), this parses with the current culture.
    /// </summary>
    public static decimal ToDecimal(string val, decimal default_value) {
      if (decimal.TryParse(val, out decimal res)) {
        return res;
      } else {
        return default_value;
      }
    }

    /// <summary>
    /// Commas become dots before parsing with en-US rules, so "1,5" gives 1.5 in any current
    /// culture, while "1,000.5" becomes "1.000.5" and gives null. Null input gives null.
    /// </summary>
    public static decimal? ToDecimal(string s) {
      var culture = CultureInfo.GetCultureInfo("en-US");
      s = s?.Replace(",", ".");
      bool isDecimal = Decimal.TryParse(s, System.Globalization.NumberStyles.Number,
        culture, out Decimal d);
      if(isDecimal) {
        return d;
      } else {
        return null;
      }
    }

    /// <summary>
    /// Parsing goes through decimal, so text beyond decimal's range (about 7.9e28) gives null.
    /// </summary>
    public static double? ToDouble(string s) {
      var res = ToDecimal(s);
      return res == null ? (double?)null : (double)res;
    }
    /// <summary>
    /// val is 0 whenever false is returned.
    /// </summary>
    public static bool TryParse(string s, out double val) {
      var res = ToDouble(s);
      val = res == null ? 0 : (double)res;
      return res == null ? false : true;
    }
  
    public static bool TryParse(string s, out decimal val) {
      var res = ToDecimal(s);
      val = res == null ? 0 : (decimal)res;
      return res == null ? false : true;
    }

    [Obsolete("Use OnOffString")]
    public static string StringValue(bool val) {
      return OnOffString(val);
    }

    public static string OnOffString(bool val) {
      return val ? "on" : "off";
    }

    public static string StringValue(long val) {
      return val.ToString();
    }

    /// <summary>
    /// Null or unparsable text yields DateTime.MinValue. Parsing follows the current culture.
    /// </summary>
    public static DateTime DateTimeValue(string s) {
      if (!DateTime.TryParse(s,out DateTime d)) d = DateTime.MinValue;
      return d;
    }

    [Obsolete("Use DateUtil")]
    public static TimeSpan TimeSpanValue(string s,TimeSpan default_value) {
      if (!TimeSpan.TryParse(s,out TimeSpan res)) res = default_value;
      return res;
    }

    /// <summary>
    /// Converts a comma separated string into a List&lt;string&gt;. Will trim each substring.
    /// </summary>
    /// <param name="comma_separated_string"></param>
    /// <returns></returns>
    public static List<string> ToList(string comma_separated_string) {
      // Empty pieces are kept: "a,,b" gives "a", "", "b". Null or empty input gives an empty list.
      List<string> lst = new List<string>();
      if(!string.IsNullOrEmpty(comma_separated_string)) {
        var arr = comma_separated_string.Split(",".ToCharArray());
        foreach(var e in arr) lst.Add(e.Trim());
      }
      return lst;
    }

    public static List<int> ToIntList(string comma_separated_string) {
      var res = new List<int>();
      var arr = ToList(comma_separated_string);
      foreach(var s in arr) {
        // Pieces that are not integers are dropped: "1, x, 3" gives [1, 3].
        if(Int32.TryParse(s,out int val)) res.Add(val);
      }
      return res;
    }

    public static string split_pnr(string pnr) {
      var res = pnr;
      // Only 12-character input changes: "123456789012" becomes "12345678-9012".
      if(pnr.Length==12) {
        res = pnr.Substring(0, 8)+"-"+pnr.Substring(8);
      }
      return res;
    }

    /// <summary>
    /// Creates a dictionary from a CSV string with all strings split at ','
    /// syntax for string is key/value pairs split at '=' : 
    ///  for example "key1=value1, key2=value2". 
    /// </summary>
    /// <param name="csv_string"></param>
    /// <returns></returns>
    public static Dictionary<string,string> CreateDictionary(string csv_string) {
      var res = new Dictionary<string,string>();
      var kvs = csv_string.Split(new char[]{','});
      foreach(var s in kvs) {
        // Splitting at the first '=' only lets values contain '=', but not ',', since pairs were
        // split there first. Pieces without '=' are skipped.
        var tmp = s.Split("=".ToCharArray(),2);
        if(tmp.Length==2) {
          var key = tmp[0].Trim();
          var val = tmp[1].Trim();
          // A repeated key keeps its last value.
          res[key] = val;
        }
      }
      return res;
    }

    /// <summary>
    /// ToRange(15, 0, 10) is 10. If min exceeds max, max is returned.
    /// </summary>
    public static int ToRange(int val,int min,int max) {
      val = Math.Max(val,min);
      val = Math.Min(val,max);
      return val;
    }
  }
}
