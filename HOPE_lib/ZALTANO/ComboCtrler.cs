/*
 * Binds a WinForms ComboBox to a list of typed items and keeps a parallel list so each display row
 * maps back to its object. SetItems fills both lists, can put a null entry at row 0, and then
 * selects the first row. When the user changes the selection, the controller is marked Dirty, and
 * the callback and the OnSelectedIndexChanged hook are notified. SetSelectedItem and
 * SetSelectedIndex set the selection from code and leave Dirty false. Subclasses choose the text
 * shown for each item through GetDisplayText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HOPE.Types;

namespace ZALTANO
{
	public class
	ComboCtrler<T> where T : class
	{
		protected ComboBox m_view;

		public IList<T> Items { get { return m_items; } }
		/// <summary>
		/// Parallel to m_view.Items: entry i is the object behind display row i, and it is null at
		/// row 0 when a null item is present.
		/// </summary>
		protected List<T>
		m_items = new List<T>();
		protected int
		m_selected_index = 0;

		public
		delegate void ComboCtrlerCallback(T item);

		public ComboCtrlerCallback SelectedIndexChangedCallback = null;
		public bool
		HasNullItem = false,
		Dirty = false;
		/// <summary>
		/// Cleared while SetSelectedItem changes the selection, so the change handler neither marks
		/// Dirty nor fires callbacks.
		/// </summary>
		private bool
		m_manual_update = true;

	// construction
		public 
		ComboCtrler(ComboBox cb)
		{
			init(cb);
		}
		
		public 
		ComboCtrler(ComboBox cb, IEnumerable<T> items, string null_item)
		{
			init(cb);
			SetItems(items, null_item);
		}
		
		protected virtual void 
		init(ComboBox cb)
		{
			m_view = cb;
			m_view.SelectedIndexChanged += new EventHandler(this.SelectedIndexChanged);
		}

		public void
		Clear()
		{
			m_view.Items.Clear();
			m_items.Clear();
		}

		public virtual void
		SetItems(IEnumerable<T> items, string null_item)
		{
			Clear();

			if (items != null)
			{
        m_view.BeginUpdate();
				if (null_item != null)
				{
					m_items.Add(null);
					m_view.Items.Add(null_item ?? "-");
					HasNullItem = true;
				}
				else HasNullItem = false;

				foreach (T t in items)
				{
					string s = GetDisplayText(t);
					m_items.Add(t);
					m_view.Items.Add(s ?? "-");
				}

        m_view.EndUpdate();

				if (m_items.Count > 0) m_view.SelectedIndex = 0;
			}
		}

		public virtual void
		AddItem(T item, string txt)
		{
			m_items.Add(item);
			m_view.Items.Add(txt ?? "-");
		}

		public virtual void
		SetSelectedItem(T item)
		{
			if (item != null)
			{
				m_manual_update = false;
				// Matching is by display text, so the first row whose string equals
				// GetDisplayText(item) is chosen.
				m_view.SelectedItem = GetDisplayText(item);
				m_selected_index = m_view.SelectedIndex;
        Dirty = false;
				m_manual_update = true;
			}
		}

		public virtual void
		SetSelectedIndex(int idx)
		{
			if (idx < m_items.Count)
			{
				// The change handler still runs if the index changes, so callbacks fire here;
				// Dirty is reset afterwards.
				m_view.SelectedIndex = idx;
				m_selected_index = m_view.SelectedIndex;
        Dirty = false;
			}
		}

		public virtual T
		SelectedItem()
		{
			T t = null;
			int idx = m_view.SelectedIndex;
			int dx = HasNullItem ? 1 : 0;
			// With a null row, HasNullItem true and index 0 give dx 1 and return null, while index
			// 2 returns m_items[2]; no selection (-1) also returns null.
			if (idx >= dx) t = m_items[idx];
			return t;
		}

		public virtual void
		Redraw()
		{}

		public virtual void
		SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_selected_index != m_view.SelectedIndex && m_manual_update)
			{
				Dirty = true;
				m_selected_index = m_view.SelectedIndex;
				if (SelectedIndexChangedCallback != null)
				{
					SelectedIndexChangedCallback(SelectedItem());
				}
				OnSelectedIndexChanged(SelectedItem());
			}
		}

		protected string
		Safe(string s)
		{
			return s == null ? "" : s;
		}
		
		public virtual void
		OnSelectedIndexChanged(T t)
		{}

		public virtual string
		GetDisplayText(T t)
		{
			return Safe(t?.ToString());
		}

		public void
		SetReadOnly(bool val)
		{
			// A read-only box is disabled.
			m_view.Enabled = !val;
		}
	}
}
