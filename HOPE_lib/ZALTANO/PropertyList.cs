/*
 * Keeps an ordered list of parsed rows for name=value text, filled from a file read as ISO-8859-1,
 * a string, another list or command-line arguments, and written back through the base class's
 * SaveAs. Every lookup and update from PropertyListBase goes through Items, which walks this list,
 * so the row order decides which of two rows with the same name wins.
 */
using System.IO;
using System.Collections.Generic;


namespace ZALTANO
{
	/// <summary> テキストファイルの読み書きを可能にします。 
	/// テキストファイル内の名前・値組をサポートする汎用的なクラスです。
	/// 基本的な使い方としては、このクラスを継承して独自のクラスを作成するか、
	/// インスタンスを直接生成して利用するものです。
	/// 
	/// アプリケーションのコマンドライン引数にも対応しています。
	/// 
	///   []＝インスタンスの生成と読み込みの方法
	///   	1.引数を持たないコンストラクタの場合
	///   		SetFromFile(filename);  // 指定したファイルから読み込む
	///   		SetFromArgs(args);      // コマンドライン引数から登録
	///   
	///   	2.ファイル名を引数に持つコンストラクタの場合
	///   		そのコンストラクタで指定したファイルから読み込みが行われます。
	///   
	///   []＝設定内容
	///   	読み込まれた内容は
	///   
	///   		name=value
	///   	
	///   	の形式です。値がなければ "" を取得する（デフォルト値の指定も可）
	///   		Value(name,"")        / Value(name,"default")
	///   
	///   []＝設定の追加／更新
	///   	Set("Name","value");
	/// </summary>
	public class PropertyList : PropertyListBase
	{

		#region 変数群
		/// <summary>
		/// Order matters: GetItem returns the first matching property, so an item placed nearer the
		/// front shadows later ones of the same name.
		/// </summary>
		protected List<PropertyItem> m_items = new List<PropertyItem>();
		virtual public string Filename { get; protected set; } = "";
		virtual public bool IsFromFile { get; protected set; } = false;
		#endregion

		#region コンストラクタ

		public PropertyList() :base()
		{
		}

		public PropertyList(string filename)
		{
			// If the file does not exist the list stays empty, but Filename is still set, so a
			// later Save creates that file.
			SetFromFile(filename);
		}

		public PropertyList(PropertyList list)
		{
			Set(list);
		}
		#endregion

		/// <summary>
		/// Clears first, then copies the other list's item references, not copies of them, so
		/// changing a value through either list changes it in both.
		/// </summary>
		virtual public void Set(PropertyList list) { Clear(); AddRange(list, false); }

		#region 読込み
		/// <summary> 新規のファイルから列挙します </summary>
		virtual public void SetFromFile(string full_filename)
		{
			// Filename is set before the existence check, so a missing file leaves the old items
			// and IsFromFile as they were while Save and Reload now target the new path.
			this.Filename = ResolveFilename(full_filename);

			if ( File.Exists(Filename) )
			{
				string text = FileUtil.ReadFile(Filename, FileUtil.Iso8859);
				this.SetFromFileString(text);
				this.IsFromFile = true;
			}
		}
		virtual public void Reload()
		{
			this.SetFromFile(Filename);
		}

		/// <summary> 文字列から新規に列挙します </summary>
		virtual public void SetFromFileString(string nv_string)
		{
			Clear();
			string str;
			var reader = new StringReader(nv_string);
			while ( (str=reader.ReadLine()) != null )
			{
				AppendFromRowString(str);
			}
			reader.Close();
		}

		virtual protected void AppendFromRowString(string row)
		{
			var item = new PropertyItem(row);
			m_items.Add(item);
		}

		virtual public void AddRange(PropertyList list, bool first)
		{
			if ( list != null )
			{
				if ( first )
				{
					// With first true the added items go ahead of the existing ones and so take
					// precedence for any name present in both lists.
					m_items.InsertRange(0, list.m_items);
				}
				else
				{
					m_items.AddRange(list.m_items);
				}
			}
		}
		#endregion

		override public void Add(PropertyItem item, bool override_existing)
		{
			if ( item != null )
			{
				if ( override_existing )
				{
					// Putting the new item at the front makes it shadow an existing item with the
					// same name without removing that item.
					m_items.Insert(0, item);
				}
				else
				{
					m_items.Add(item);
				}
			}
		}

		virtual public void Clear()
		{
			m_items.Clear();
		}

		virtual public void Remove(string name)
		{
			PropertyItem item = GetItem(name);
			// Only the first matching property is removed; a later duplicate of the name then
			// becomes the visible one.
			if ( item != null ) m_items.Remove(item);
		}

		/// <summary> 行ごとのListItemにアクセスします </summary>
		override public IEnumerable<PropertyItem> Items
		{
			get
			{
				// Yields lazily over the live list, so adding or removing items while a caller is
				// still enumerating makes the List enumerator throw.
				foreach ( PropertyItem item in m_items )
				{
					yield return item;
				}
			}
		}

		virtual public void Save()
		{
			// Filename is "" unless SetFromFile ran, for example after the parameterless
			// constructor.
			SaveAs(Filename);
		}
	}
}
