/*
 * Turns a text box and two buttons into a numeric spinner. The buttons step the parsed number by
 * Incr and wrap past either end, and the Value setter clamps to Min..Max and writes zero-padded
 * text. Listeners hear OnTextChanged only when the field is full.
 */
using HOPE.Util;
using System;
using System.Windows.Forms;

namespace DigiROP_win.Ctrl {
	public class SpinnerCtrler {
		public EventHandler OnTextChanged;

		// 他のコントロールに移動できないため、それぞれ public
		public TextBoxBase TextBox;
		public ButtonBase Up, Down;

		public int Min = 0, Max = 100;
		public int Incr = 1;
		public string Format = "";

		/// <param name="min">Min value to be allowed</param>
		/// <param name="max">Max value to be allowed</param>
		public SpinnerCtrler(TextBoxBase textBox, ButtonBase up, ButtonBase down, int min, int max, int incr = 1) {
			this.TextBox = textBox;
			this.Up = up;
			this.Down = down;

			this.Max = max;
			this.Min = min;
			this.Incr = incr;
			this.Value = null;

			Up.Click += Up_Click;
			Down.Click += Down_Click;
			TextBox.Enter += Field_GotFocus;
			TextBox.Click += Field_GotFocus;
			TextBox.TextChanged += Field_TextChanged;

			// TextBox の外見の整理
			TextBox.Multiline = false;
			// MaxLength is the digit count of Max, so Max 100 gives 3, Format becomes "000" and 7
			// shows as "007".
			TextBox.MaxLength = Max.ToString().Length;
			for (int i = 0; i < TextBox.MaxLength; i++) Format += "0";
		}

		private void Down_Click(object sender, EventArgs e) {
			if (IsValid) {
				var value = this.Value - Incr;
				// Wraps to the other end: with Min 0, Max 59 and Incr 1, -1 becomes -1 + 60 = 59.
				if (value < Min) value += (Max - Min + 1);
				this.Value = value;
			}
		}

		private void Up_Click(object sender, EventArgs e) {
			if (IsValid) {
				var value = this.Value + Incr;
				if (value > Max) value -= (Max - Min + 1);
				this.Value = value;
			}
		}

		public bool IsValid { get { return this.Value != null; } }
		/// <summary>
		/// Null whenever the text does not parse, so the buttons do nothing on empty text.
		/// </summary>
		public int? Value {
			get {
				if (int.TryParse(TextBox.Text, out var tmp)) return tmp;
				else return null;
			}
			set {
				if (value != null) {
					var tmp = (int)value;
					tmp = Math.Min(tmp, Max);
					tmp = Math.Max(tmp, Min);
					value = tmp;
				}
				TextBox.Text = StringUtil.ToString(value, "", Format);
			}
		}

		private void Field_GotFocus(object sender, EventArgs e) {
			(sender as TextBoxBase).SelectAll();
		}

		private void Field_TextChanged(object sender, EventArgs e) {
			// Fires only once the typed text reaches MaxLength characters.
			if (TextBox.TextLength == TextBox.MaxLength) OnTextChanged?.Invoke(sender, e);
		}
	}
}
