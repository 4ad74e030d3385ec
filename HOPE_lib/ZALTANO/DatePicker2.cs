/*
 * Wraps a DateTimePicker so it can also hold "no date": the isNull flag decides whether GetValue
 * returns null, and set_display_format blanks the box to match. The small button clears the value
 * and raises ValueChanged, while the picker's own changes are forwarded through the same event.
 */
using System;

using System.Windows.Forms;

namespace ZALTANO
{
	public partial class DatePicker2 : UserControl
	{
		public event EventHandler ValueChanged;
		public DatePicker2()
		{
            InitializeComponent();
			m_view.Format = DateTimePickerFormat.Custom;
			m_view.CustomFormat = "yyyy-MM-dd";
			m_view.Width = 140;
			m_view.ValueChanged += ValueChangedCallback;
		}
		public DateTimePicker View {
			get { return m_view; }
		}
		void ValueChangedCallback(object sender, System.EventArgs e)
		{
			if (this.ValueChanged != null)
				this.ValueChanged(sender, e);
		}
		private void but_cancel_Click(object sender, EventArgs e)
		{
			isNull = true;
			set_display_format();
			if (this.ValueChanged != null)
				this.ValueChanged(sender, e);
		}
		public DateTime? GetValue()
		{
			return isNull ? null : (DateTime?)m_view.Value;
		}
		public void SetValue(DateTime? value)
		{
			// Dates outside MinDate..MaxDate become empty instead of being assigned, because the
			// DateTimePicker throws on them.
			if ((!value.HasValue) ||
				(value > m_view.MaxDate) ||
				(value < m_view.MinDate))
			{
				isNull = true;
			}
			else
			{
				m_view.Value = value.Value.Date;
				isNull = false;
			}
			set_display_format();
		}
		bool isNull = false;

		protected void set_display_format()
		{
			if (isNull)
			{
				// A single space shows a blank box while m_view.Value keeps its old date, so
				// GetValue goes by isNull.
				m_view.CustomFormat = " ";
			}
			else
			{
				m_view.CustomFormat = "yyyy-MM-dd";
			}

		}

		private void m_view_DropDown(object sender, EventArgs e)
		{
			// Opening the calendar revives the old held date without raising ValueChanged here.
			isNull = false;
			set_display_format();
		}
	}
}
