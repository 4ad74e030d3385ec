/*
 * Keeps an in-memory list of records with a current position, and wires optional WinForms buttons
 * and an index text box to step through that list. Each move first passes the record being left to
 * ViewToModel so that edits are written back. It then changes Index, passes the new current record
 * to ModelToView, and calls Redraw to refresh the text and the button enabled states. The new and
 * remove buttons add a record through Create or drop the current one, and notify OnNew or
 * OnRemove. Set replaces the whole list at once.
 */
using System.Collections.Generic;

namespace ZALTANO
{

public class RecordNavigationCtrler<T> where T : class
{
	public delegate void EventCallback();
	public delegate T CreateCallback();
	public delegate void ObjCallback(T obj);

	/// <summary>
	/// All callbacks are optional, and each is skipped when null. ModelToView and ViewToModel can
	/// receive null when the list is empty.
	/// </summary>
	public ObjCallback	ModelToView	= null;
	public ObjCallback	ViewToModel	= null;
	public CreateCallback Create	= null;
	public ObjCallback 	OnNew		= null;
	public ObjCallback	OnRemove	= null;

	//-----------------------------------------------------------------------------

	public System.Windows.Forms.TextBoxBase IndexTextBox { get; set; }

	private System.Windows.Forms.ButtonBase	m_FwdButton = null;
	public	System.Windows.Forms.ButtonBase	FwdButton
	{
		get { return m_FwdButton; }
		set
		{
			// Setting the property also subscribes the matching click handler to the given button;
			// a button set earlier is not unsubscribed.
			InitButton(ref m_FwdButton, value, but_fwd_Click);
		}
	}
	private System.Windows.Forms.ButtonBase	m_BackButton = null;
	public	System.Windows.Forms.ButtonBase	BackButton
	{
		get { return m_BackButton; }
		set
		{
			InitButton(ref m_BackButton, value, but_back_Click);
		}
	}

	private System.Windows.Forms.ButtonBase	m_NewButton = null;
	public	System.Windows.Forms.ButtonBase	NewButton
	{
		get { return m_NewButton; }
		set
		{
			InitButton(ref m_NewButton, value, but_new_Click);
		}
	}
	private System.Windows.Forms.ButtonBase	m_RemoveButton = null;
	public	System.Windows.Forms.ButtonBase	RemoveButton
	{
		get { return m_RemoveButton; }
		set
		{
			InitButton(ref m_RemoveButton, value, but_remove_Click);
		}
	}

	/// <summary>
	/// These four buttons are only stored: no handlers are attached to them and Redraw leaves them
	/// alone.
	/// </summary>
	public	System.Windows.Forms.ButtonBase	FastFwdButton = null;
	public	System.Windows.Forms.ButtonBase	FastBackButton = null;
	public	System.Windows.Forms.ButtonBase	SaveButton = null;
	public	System.Windows.Forms.ButtonBase	CancelButton = null;

	//-----------------------------------------------------------------------------

	public	List<T>	Items = new List<T>();

	public int	Count
	{
		get { return Items.Count; }
	}

	/// <summary>
	/// Added to the zero-based Index for display, so the first record shows as 1.
	/// </summary>
	private int					Offset = 1;
	/// <summary>
	/// Zero-based position in Items, clamped by ToRange to 0..Count-1; it stays 0 on an empty list,
	/// where IsValid is false.
	/// </summary>
	public int					Index { get; protected set; }

	//-----------------------------------------------------------------------------

	public RecordNavigationCtrler()
	{
	}

	//-----------------------------------------------------------------------------

	protected void InitButton(ref System.Windows.Forms.ButtonBase dst, System.Windows.Forms.ButtonBase src, System.EventHandler	evt)
	{
		dst = src;
		if (dst != null && evt != null)	dst.Click += evt;
	}

	protected void SetState(System.Windows.Forms.ButtonBase but, bool enabled)
	{
		if (but != null)
			but.Enabled = enabled;
	}

	protected void SetText(System.Windows.Forms.TextBoxBase textBox, string text)
	{
		if (textBox != null)
			textBox.Text = text;
	}

	/// <summary>
	/// Copies objs into Items (null gives an empty list), clamps the index, refreshes and pushes
	/// the new current record to the view. Passing -1 keeps the previous Index, so a previous Index
	/// of 5 with 3 new items becomes 2.
	/// </summary>
	public T Set(IEnumerable<T> objs, int initial_index = -1)
	{
		if (initial_index == -1)
			initial_index	= this.Index;

		Items.Clear();
		if (objs != null)
		{
			foreach (T d in objs)
				Items.Add(d);
		}

		this.Index	= ToRange(initial_index);
		Redraw();

		ModelToView?.Invoke(Current);

		return	Current;
	}
	
	public void ResumeNavigation()
	{
		Redraw();
	}

	public bool IsEmpty
	{
		get { return Items.Count == 0; }
	}

	public T Current
	{
		get { return IsValid ? Items[Index] : null; }
	}

	/// <summary>
	/// With Count 4, 7 becomes 3 and -1 becomes 0; with Count 0, Min gives -1 and Max lifts it to
	/// 0.
	/// </summary>
	protected int ToRange(int n)
	{
		int m = n;
		m = System.Math.Min(m, Count - 1);
		m = System.Math.Max(m, 0);
		return m;
	}

	protected bool InRange(int n)
	{
		return 0 <= n && n < Count;
	}

	public bool IsValid
	{
		get { return InRange(Index); }
	}

	private void but_back_Click(object sender, System.EventArgs e)
	{
		// Saves view edits into the record being left before Index moves; at index 0 Index stays
		// 0, but both callbacks still run.
		ViewToModel?.Invoke(Current);
		Index = ToRange(Index-1);
		ModelToView?.Invoke(Current);
		Redraw();
	}

	private void but_fwd_Click(object sender, System.EventArgs e)
	{
		ViewToModel?.Invoke(Current);
		Index	= ToRange(Index+1);
		ModelToView?.Invoke(Current);
		Redraw();
	}

	public void Redraw()
	{
		if (Current	!= null)
		{
			// With Index 2 and 5 items, the text box shows "3 (5)".
			SetText(IndexTextBox, (Index + Offset).ToString() + " (" + Count.ToString() + ")");
			SetState(BackButton, Index > 0);
			SetState(FwdButton, Index < Count-1);
			SetState(NewButton, true);
			SetState(RemoveButton, true);
		}
		else
		{
			SetText(IndexTextBox, "-");
			SetState(BackButton, false);
			SetState(FwdButton, false);
			// New stays enabled with no records, so the first record can be created.
			SetState(NewButton, true);
			SetState(RemoveButton, false);
		}
	}

	private void but_new_Click(object sender, System.EventArgs e)
	{
		// A null result, or no Create callback at all, cancels the add with no state change.
		T	obj	= Create?.Invoke();
		if (obj != null)
		{
			ViewToModel?.Invoke(Current);
			Items.Add(obj);
			// Moves to the appended record at the last index.
			Index = ToRange(Items.Count-1);
			ModelToView?.Invoke(Current);
			Redraw();

			OnNew?.Invoke(obj);
		}
	}
	private void but_remove_Click(object sender, System.EventArgs e)
	{
		if (Current != null)
		{
			// OnRemove sees the record while it is still in the list.
			OnRemove?.Invoke(Current);
			Items.Remove(Current);
			// Keeps the same position, which now holds the following record; removing the last
			// record steps back by one, and an emptied list leaves Index 0 with Current null.
			Index = ToRange(Index);
			ModelToView?.Invoke(Current);
			Redraw();
		}
	}

	//-----------------------------------------------------------------------------

}

}
