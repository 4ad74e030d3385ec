/*
 * Drives a details-mode ListView from a list of typed items: set copies the items, and Redraw
 * rebuilds the columns and rows, taking each cell from GetField and storing the item in the row's
 * Tag. Subclasses supply HeaderFields, GetField, IsVisible, OnNewItem and column widths. A click
 * with exactly one row selected records that row, which Recent and current read, and then runs
 * ItemSelectedCallbacks, OnClick and Click. A double click reports the same recorded item. Column
 * clicks toggle a per-column direction and install a text comparer, and Ctrl+C copies the column
 * widths to the clipboard.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;


namespace ZALTANO
{
	public class ListCtrler<T> where T : class
	{
		public 
		delegate 
		void ListCtrlerCallback(T item);
		
		public delegate bool ItemMatcher(T item);

		public ListView View;
		/// <summary>
		/// Source items in their given order; the rows on screen may be a sorted, filtered and
		/// capped subset of these.
		/// </summary>
		protected IList<T>
		m_items = new List<T>();
		/// <summary>
		/// Sort direction per column index, flipped on each header click; all flags start false, so
		/// the first click on a column sorts it forward.
		/// </summary>
		protected bool[] m_sortorder = new bool[100];

		protected string[] HeaderFields = new string[0];
		/// <summary>
		/// When null, Redraw auto-sizes the columns; otherwise entry i sets column i's width and
		/// also limits how many widths Ctrl+C copies.
		/// </summary>
		protected int[] ColumnWidths = null;
		[Obsolete("Use Current2 or Recent")]
	    public T	current { get { return (T)lastListViewItem?.Tag; } }
		public T	Recent  { get { return (T)lastListViewItem?.Tag; } }

		public ListCtrlerCallback Click = null;
		public ListCtrlerCallback DoubleClick = null;
		/// <summary>
		/// Only the first MaxItemsToDisplay source items are considered, and hidden items within
		/// that range still count toward the cap.
		/// </summary>
		public int MaxItemsToDisplay = 100000;

		/// <summary>
		/// Row from the last click with exactly one row selected; Clear resets it, so Recent is
		/// null after a Redraw until the next such click.
		/// </summary>
		protected ListViewItem lastListViewItem = null;
		public bool InRedraw { get; protected set; } = false;

		public List<ListCtrlerCallback> 
		ItemSelectedCallbacks = new List<ListCtrlerCallback>();

		public
		ListCtrler(ListView view)
		{
			View = view;
			View.Click          += new EventHandler(ClickEvent);
			View.DoubleClick    += new EventHandler(DoubleClickEvent);
      View.ColumnClick    += new ColumnClickEventHandler(ColumnClickEvent);
			View.KeyDown        += new KeyEventHandler(KeyDownEvent); 
		}
		
		public void 
		Clear()
		{
			View.Clear();
			lastListViewItem = null;
		}
		
		public virtual void 
		set(IEnumerable<T> items)
		{
			m_items.Clear();
			if (items != null)
			{
				foreach (T t in items) m_items.Add(t);
			}

			Redraw();
		}
		
		public 
		virtual 
		void Redraw()
		{
			View.BeginUpdate();
			InRedraw = true;
			View.SuspendLayout();
			// ListView.Clear removes columns as well as rows, so every redraw adds the columns
			// again from HeaderFields.
			Clear();
			View.View = System.Windows.Forms.View.Details;
			// The sorter is detached while rows are added so they are not sorted one at a time;
			// reassigning it afterwards sorts the finished list once.
			var cmp = View.ListViewItemSorter;
			View.ListViewItemSorter = null;

			foreach (string cap in HeaderFields) View.Columns.Add(cap);

			if (m_items != null)
			{
				int icount = Math.Min(m_items.Count, MaxItemsToDisplay);
				for (int i = 0; i < icount; i++)
				{
					T t = m_items[i];
					if (IsVisible(t))
					{
						ListViewItem li = null;
						for (int j = 0; j < HeaderFields.Length; j++)
						{
							string s = GetField(t, HeaderFields[j], j);
							// The first field becomes the item's main text and each later field a
							// subitem, so subitem j lines up with column j.
							if (j == 0) li = new ListViewItem(s);
							else li.SubItems.Add(s);
						}
						li.Tag = t;
						OnNewItem(t, li);
						View.Items.Add(li);
					}
				}
			}
			
			View.ListViewItemSorter = cmp;
			OnResizeColumns();
			View.SelectedItems.Clear();

			View.ResumeLayout();
			InRedraw = false;
			View.EndUpdate();
		}

		public virtual T 
		Current2
		{
			get
			{
				T t = null;
				ListView.SelectedListViewItemCollection sic = View.SelectedItems;
				// Only a single selection yields an item; zero or several selected rows give null,
				// as OneSelected does.
				if (sic.Count == 1)
				{
					ListViewItem li = sic[0];
					t = (T)li.Tag;
				}
				return t;
			}
		}

    /// <summary>
    /// Null if 0 != 1 items are selected
    /// </summary>
    public T
    OneSelected
    {
      get
      {
        ListView.SelectedListViewItemCollection sic = View.SelectedItems;
        if (sic.Count == 1)
        {
          ListViewItem li = sic[0];
          return (T)li.Tag;
        }
        else return null;
      }
    }

		public virtual void
		Select(T item)
		{
			if (item != null)
			{
				// Rows are matched by their Tag, since sorting and hidden items make row i differ
				// from m_items[i].
				for (int i = 0; i < View.Items.Count; i++)
				{
					if (item.Equals(View.Items[i].Tag))
					{
						View.Items[i].Selected = true;
						break;
					}
				}
			}
		}

    public virtual void
    Select(ItemMatcher matcher)
    {
      if (matcher != null)
      {
        for (int i = 0; i < View.Items.Count; i++)
        {
          // The first row the matcher accepts is selected, and other selected rows stay selected.
          if (matcher((T)View.Items[i].Tag))
          {
            View.Items[i].Selected = true;
            break;
          }
        }
      }
    }

		public List<T>
		AllSelected
		{
			get {
				List<T> l = new List<T>();
				var sic = View.SelectedItems;
				for (int i = 0; i < sic.Count; i++)
				{
					var li = sic[i];
					T t = (T)li.Tag;
					l.Add(t);
				}
				return l;
			}
		}

    public virtual void 
    DeselectAll()
    {
      foreach (var li in View.Items)
        (li as ListViewItem).Selected = false;
    }

		public List<T> 
		get_selected()
		{
			List<T> l = new List<T>();
			var sic = View.SelectedItems;
			for (int i = 0; i < sic.Count; i++)
			{
				var li = sic[i];
				l.Add((T)li.Tag);
			}
			return l;
		}

		public List<T>
		CheckedItems()
		{
			List<T> l = new List<T>();
			ListView.CheckedListViewItemCollection clic = View.CheckedItems;
			foreach (ListViewItem li in clic)
			{
				// Rows whose Tag is not a T are skipped.
				T t = li.Tag as T;
				if (t != null) l.Add(t);
			}
			return l;
		}

		public bool
		HasCheckedItems
		{
			get 
			{
				return View.CheckedItems.Count > 0;
			}
		}

		public bool
		HasSelected()
		{
			ListView.SelectedListViewItemCollection sic = View.SelectedItems;
			return sic.Count > 0;
		}

		public void 
		SetComparer (IComparer cmp)
		{
			 View.ListViewItemSorter = cmp;
		}

		public void 
		SetSortOrder(int column, bool fwd_sort_order)
		{
			SetComparer(new ListViewItemComparer(column, fwd_sort_order));
		}
	
	// evt handlers
	
		protected 
		virtual 
		void ColumnClickEvent(object o, ColumnClickEventArgs e)
		{
			// For example, the first click on column 2 sets its flag to true and sorts forward,
			// and a second click reverses it.
			m_sortorder[e.Column] = !m_sortorder[e.Column];
			SetComparer(GetRowComparer(e.Column, m_sortorder[e.Column]));
		}

		protected
		virtual 
		void KeyDownEvent(object sender, KeyEventArgs e)
		{
			// Ctrl+C copies the widths as a comma-separated list such as "120, 80, 200", cut at
			// ColumnWidths.Length when widths are set.
			if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < View.Columns.Count && (ColumnWidths == null || i < ColumnWidths.Length); i++)
				{
					ColumnHeader ch = View.Columns[i];
					if (i != 0) sb.Append(", ");
					sb.Append(ch.Width.ToString());
				}
				Clipboard.SetText(sb.ToString());
			}
		}

		protected 
		virtual 
		void ClickEvent(object sender, EventArgs e)
		{
			var sic = View.SelectedItems;
			
			if (sic.Count == 1)
			{
				// The row is recorded before the callbacks run, so they and OnClick can read it
				// through current.
				lastListViewItem = sic[0];
				foreach (var fn in ItemSelectedCallbacks)
				{
					fn(current);
				}
				OnClick(current);
				Click?.Invoke(current);
			}
		}

		protected 
		virtual 
		void DoubleClickEvent(object sender, EventArgs e)
		{
			// Acts on the row recorded by the last single-selection click rather than on the live
			// selection.
			if (current != null)
			{
				OnDoubleClick(current);
				DoubleClick?.Invoke(current);
			}
		}
		
		protected 
		virtual 
		IComparer GetRowComparer(int col, bool fwd_sort_order)
		{
			return new ListViewItemComparer(col, fwd_sort_order);
		}
		
		protected virtual 
		string GetField(T x, string headerFieldName, int headerField_idx)
		{
			return "x";
		}

		protected
		virtual 
		void OnNewItem(T x, ListViewItem listViewItem)
		{
		}
		
		protected 
		virtual 
		void OnClick(T x)
		{
		}

		protected 
		virtual 
		void OnDoubleClick(T x)
		{}

		protected 
		virtual 
		void OnResizeColumns()
		{
			if (ColumnWidths == null)
			{
				ColumnHeaderAutoResizeStyle chass =
					View.Items.Count == 0 ? ColumnHeaderAutoResizeStyle.HeaderSize
					                      : ColumnHeaderAutoResizeStyle.ColumnContent;
				
				View.AutoResizeColumns(chass);
			}
			else
			{
				for (int i = 0; i < View.Columns.Count && i < ColumnWidths.Length; i++)
				{
					ColumnHeader ch = View.Columns[i];
					ch.Width = ColumnWidths[i];
				}
			}
		}

		protected 
		virtual 
		bool 
		IsVisible(T x)
		{
			return true;
		}

		public 
		virtual 
		PrintMatrix
		ToPrintMatrix()
		{
			// Exports every source item, ignoring IsVisible and MaxItemsToDisplay, in source order
			// rather than the sorted on-screen order; cells are indexed column first as pm[c, r].
			PrintMatrix pm = new PrintMatrix(HeaderFields.Length,0);
			if (m_items != null)
			{
				for (int i = 0; i < HeaderFields.Length; i++)
					pm.ColumnNames[i] = HeaderFields[i];

				for (int r = 0; r < m_items.Count; r++)
				{
					pm.AppendRow();
					T t = m_items[r];
					for (int c = 0; c < HeaderFields.Length; c++)
					{
						string s = GetField(t, HeaderFields[c], c);
						pm[c, r] = s;
					}
				}
			}
			return pm;
		}
	}

	public class 
	ListViewItemComparer : IComparer
	{
		private int col;
		private bool fwd_sort_order = true;
		public ListViewItemComparer() 
		{
			col = 0;
		}
		public ListViewItemComparer(int column) 
		{
			col = column;
		}
		public ListViewItemComparer(int column, bool fwd_sort_order) 
		{
			col = column;
			this.fwd_sort_order = fwd_sort_order; 
		}
		public int Compare(object x, object y) 
		{
			// Compares the text of subitem col in both rows, and a reversed order negates the
			// result: "a" against "b" is negative forward and positive reversed.
			int rc = 
			String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
			if (!fwd_sort_order) rc = -rc;
			return rc;
		}
	}

}
