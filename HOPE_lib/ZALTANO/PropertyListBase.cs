/*
 * Gives any row source exposed through Items the name-based lookup, typed reading, updating,
 * prefix selection and saving. Reads go through GetItem, which scans Properties, so the first
 * matching row decides each value. Writes go through Set, which either updates that row in place
 * or creates one and hands it to the subclass's Add. Typed getters fall back to a default whenever
 * the name is missing or the text does not parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZALTANO
{
	public abstract class PropertyListBase
	{
		public abstract IEnumerable<PropertyItem> Items { get; }
		virtual public IEnumerable<string> ItemNames
		{
			get
			{
				foreach ( var item in Properties )
				{
					yield return item.Name;
				}
			}
		}

		virtual public IEnumerable<PropertyItem> Properties
		{
			get
			{
				foreach ( var item in Items )
				{
					if ( item.IsProperty )
					{
						yield return item;
					}
				}
			}
		}

		/// <summary>
		/// Passed to PropertyItem.Matches on every lookup, so changing it affects ContainsKey,
		/// Value and Set alike.
		/// </summary>
		public bool IgnoreCase = true;
		/// <summary> プロパティにアクセス </summary>
		virtual public string this[string name]
		{
			get
			{
				return Value(name);
			}
			set
			{
				// Goes through Set with override_existing true, so a new name is added at the
				// front.
				Set(name, value);
			}
		}

		virtual public bool ContainsKey(string name)
		{
			return GetItem(name) != null;
		}

		virtual public string Value(string name,string on_not_found="")
		{
			var x=GetItem(name);
			if ( x != null )
			{
				return x.Value;
			}
			return on_not_found;
		}

		virtual public PropertyItem GetItem(string name)
		{
			foreach ( var item in Properties )
			{
				if ( item.Matches(name, IgnoreCase) )
				{
					return item;
				}
			}
			return null;
		}
		/// <summary> 文字列を数値に変換 </summary>
		virtual public int IntValue(string name, int on_fail_value = 0)
		{
			int value;
			// A missing name gives "" from Value, which fails to parse, so on_fail_value is
			// returned; the same holds for "abc".
			if ( int.TryParse(Value(name), out value) )
			{
				return value;
			}
			return on_fail_value;
		}
		virtual public double DoubleValue(string name, double on_fail_value = 0)
		{
			double value;
			// Without a culture argument double.TryParse uses the current culture, so "1.5" may
			// fail where the decimal separator is a comma.
			if ( !double.TryParse(Value(name), out value) )
			{
				value = on_fail_value;
			}
			return value;
		}
		virtual public bool BoolValue(string field_name,bool on_empty)
		{
			return PropertyConverter.BoolValue(Value(field_name), on_empty);
		}
		virtual public List<string> ListValue(string name)
		{
			return PropertyConverter.ToList(Value(name));
		}
		virtual public List<int> IntListValue(string name)
		{
			var ls = new List<int>() ;
			if ( this.ContainsKey(name) )
			{
				var values = ListValue(name);
				foreach ( var value in values )
				{
					int x = -1;
					// Entries that do not parse as int are dropped rather than stored as -1, so
					// the result can be shorter than ListValue's.
					if ( int.TryParse(value, out x) )
					{
						ls.Add(x);
					}
				}
			}
			return ls;
		}
		virtual public string ToString(bool properties_only = true)
		{
			var sb = new StringBuilder();
			foreach ( PropertyItem item in this.Items )
			{
				if ( !properties_only || item.IsProperty )
				{
					sb.AppendLine(item.ToString());
				}
			}
			return sb.ToString();
		}

		virtual public PropertyListBase Select(string prefix, bool remove_prefix)
		{
			var list = new PropertyList();
			foreach ( var item in this.Properties )
			{
				if ( item.IsProperty )
				{
					var name = item.Name;
					// The prefix test ignores case. Example: prefix "db" with remove_prefix true
					// turns "DB.host" into ".host" and then "host".
					if ( name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) )
					{
						if ( remove_prefix )
						{
							name = name.Substring(prefix.Length);
						}
						if ( name.StartsWith(".") )
						{
							name = name.Substring(1);
						}
						// Keeps only the first row for each resulting name, matching GetItem's
						// precedence, although each new name is inserted at the front, so the
						// result lists them in reverse.
						if ( !list.ContainsKey(name) ) list.Set(name, item.Value);
					}
				}
			}
			return list;
		}
		virtual public string ResolveFilename(string path)
		{
			// The replacement is case-sensitive, so only the lowercase "%username%" is expanded.
			return path.Replace("%username%", Environment.UserName);
		}
		virtual public void Set(string name, string value, bool override_existing = true)
		{
			if ( !string.IsNullOrEmpty(name) )
			{
				// An existing item is renamed and updated where it stands and override_existing is
				// ignored; only a new item is placed by Add, at the front when it is true.
				var x = GetItem(name);
				if ( x == null )
				{
					x = new PropertyItem(null);
					Add(x,override_existing);
				}
				x.SetName(name);		// 名前
				x.SetValue(value);     // 値
			}
		}

		abstract public void Add(PropertyItem item, bool override_existing);
		virtual public void SetFromArgs(params string[] args)
		{
			if ( args != null )
			{
				for ( var i = 0; i < args.Length; i++ )
				{
					var str = args[i];
					var item = new PropertyItem(str);
					if ( item.IsProperty )
					{
						// Because Set updates the existing row, a later argument with the same
						// name overrides an earlier one; arguments that are not properties are
						// skipped.
						this.Set(item.Name, item.Value);
					}
				}
			}
		}
		virtual public void AppendListItem(string name, string additional_value)
		{
			var value = this.Value(name, "");
			if( value.Length > 0 )
			{
				// Example: "a" plus "b" gives "a,b", while an empty or missing value gives just
				// "b".
				value += ",";
			}
			value += additional_value;
			this.Set(name, value);
		}
		/// <summary>
		/// ToString(false) writes every row, not only properties, in list order, so rows that are
		/// not properties are kept in the saved file.
		/// </summary>
		virtual public void SaveAs(string long_filename)
		{
			// 保存
			var str = ToString(false);

			// 書き込み
			FileUtil.WriteFile(long_filename, str, FileUtil.Iso8859);
		}
	}

}
