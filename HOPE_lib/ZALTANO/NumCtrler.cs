/*
 * Keeps a clamped numeric value in step with a text box and up to four optional step buttons. The
 * buttons add or subtract SmallStep or SmallStep times LargeStepFactor, and leaving the text box
 * parses its text. Both routes go through Set(double), which clamps the value to Min and Max,
 * rewrites the text and raises ValueChanged only when the value differs. Text that does not parse
 * sets IsValid false and leaves both Value and the typed text as they are.
 */
using System;
using System.Windows.Forms;

namespace ZALTANO
{
	public class 
	NumCtrler
	{
		public event EventHandler ValueChanged;
		public double Value { get; protected set; }
		public double Min { get; protected set; } = 0.0;
		public double Max { get; protected set; } = 100;
		public bool IsValid { get; protected set; } = true;
		public double SmallStep { get; protected set; } = 1.0;
		public int LargeStepFactor { get; protected set; } = 10;

		public String Format = "";
		public ButtonBase SmallPlusButton;
		public ButtonBase LargePlusButton;
		public ButtonBase SmallMinusButton;
		public ButtonBase LargeMinusButton;
		public TextBoxBase NumberText;

		public 
		NumCtrler(ButtonBase smallPlusButton, ButtonBase largePlusButton,
		          ButtonBase smallMinusButton, ButtonBase largeMinusButton,
		          TextBoxBase numberText, double initialValue=0.0, double smallStep = 1,
		          int largeStepFactor = 10, double min_value = double.MinValue,
							double max_value = double.MaxValue)
		{
			SmallPlusButton = smallPlusButton;
			LargePlusButton = largePlusButton;
			SmallMinusButton = smallMinusButton;
			LargeMinusButton = largeMinusButton;
			NumberText = numberText;

			TrySetClick(SmallPlusButton, new EventHandler(this.OnSmallPlus));
			TrySetClick(LargePlusButton, new EventHandler(this.OnLargePlus));
			TrySetClick(SmallMinusButton, new EventHandler(this.OnSmallMinus));
			TrySetClick(LargeMinusButton, new EventHandler(this.OnLargeMinus));
			// The text is read only when focus leaves the box, not on each keystroke.
			NumberText.Leave += new EventHandler(this.OnLeave);

			Init(initialValue, smallStep, largeStepFactor, min_value, max_value);
		}

		public void 
		Init(double initial_value, double smallStep, int largeStepFactor, 
			double min_value, double max_value)
		{
			// The initial value is stored without clamping, and no ValueChanged is raised.
			Value = initial_value;
			SmallStep = smallStep;
			LargeStepFactor = largeStepFactor;
			Min = min_value;
			Max = max_value;
			// The large-step buttons are captioned with the factor, for example "x10".
			if (LargePlusButton != null) 
				LargePlusButton.Text = "x" + LargeStepFactor;
			if (LargeMinusButton != null) 
				LargeMinusButton.Text = "x" + LargeStepFactor;
			ModelToView();
		}

		protected void 
		TrySetClick(ButtonBase b, EventHandler h)
		{
			if (b != null) b.Click += h;
		}

		public void 
		ModelToView()
		{
			if (IsValid)
			{
				NumberText.Text = Value.ToString(Format);
			}
		}

		public void 
		Set(string s)
		{
			double d;
			IsValid = double.TryParse(s, out d);
			if (IsValid) Set(d);
		}

		public void
		Set(double value)
		{
			double old_value = Value;
			// With Min 0 and Max 100, Set(150) stores 100 and Set(-5) stores 0; a second Set(150)
			// raises no event because the value stays 100.
			if (value > Max) Value = Max;
			else if (value < Min) Value = Min;
			else Value = value;
			IsValid = true;

			ModelToView();

			if (old_value != Value)
				ValueChanged?.Invoke(this, new System.EventArgs());
		}

		private void 
		OnLeave(object sender, EventArgs e)
		{
			Set(NumberText.Text);
		}

		private void 
		OnSmallMinus(object sender, EventArgs e)
		{
			Set(Value - SmallStep);
		}

		private void 
		OnLargeMinus(object sender, EventArgs e)
		{
			// With SmallStep 0.5 and a factor of 10, this moves the value by 5.
			Set(Value - SmallStep*LargeStepFactor);
		}

		private void 
		OnSmallPlus(object sender, EventArgs e)
		{
			Set(Value + SmallStep);
		}

		private void 
		OnLargePlus(object sender, EventArgs e)
		{
			Set(Value + SmallStep*LargeStepFactor);
		}

		public void
		Enable(bool val)
		{
			SetEnable(SmallPlusButton, val);
			SetEnable(LargePlusButton, val);
			SetEnable(SmallMinusButton, val);
			SetEnable(LargeMinusButton, val);
			// The text box is required, and any step button that is null is skipped.
			NumberText.Enabled = val;
		}

		protected void
		SetEnable(ButtonBase b, bool val)
		{
			if (b != null) b.Enabled = val;
		}
	}
}
