// Stand-in for the missing Renvaren.UIElements.UINumericUpDown of the Renvaren UI toolkit: a text box holding a
// number between Minimum and Maximum, shown with DecimalPlaces, with a minus and a plus button that step it by
// Increment; typed text becomes the value on Enter or focus loss (at once with AutoUpdateValue).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Renvaren.UIElements
{
	public enum UpDownStyle { Plain, UpDown }

	/// <summary>Where the minus/plus buttons stand: both at the left, or both at the right (side by side, as the text box lays out its buttons).</summary>
	public enum UpDownAlignment { Left, VerticalRight }

	public class UINumericUpDown : UITextBox
	{
		private readonly SignButton m_minus, m_plus;
		private decimal m_value, m_minimum, m_maximum = 100, m_increment = 1;
		private int m_decimalPlaces, m_upDownWidth = 24;
		private bool m_thousands, m_showing, m_autoCorrect = true, m_autoUpdate = true, m_autoSelect = true;
		private UpDownStyle m_style;
		private UpDownAlignment m_align = UpDownAlignment.VerticalRight;

		public UINumericUpDown()
		{
			m_minus = new SignButton(this, false);
			m_plus = new SignButton(this, true);
			UpDownAlign = m_align;
			ButtonSpace = 0;
			Buttons.Add(m_minus);
			Buttons.Add(m_plus);
			ShowValue();
		}

		/// <summary>The text box the number is typed into (this control itself).</summary>
		public UITextBox TextBox { get { return this; } }
		public UIButton MinusButton { get { return m_minus; } }
		public UIButton PlusButton { get { return m_plus; } }

		public decimal Value
		{
			get { return m_value; }
			set
			{
				m_value = Math.Max(m_minimum, Math.Min(m_maximum, value));
				ShowValue();
			}
		}

		public decimal Minimum { get { return m_minimum; } set { m_minimum = value; Value = m_value; } }
		public decimal Maximum { get { return m_maximum; } set { m_maximum = value; Value = m_value; } }
		public decimal Increment { get { return m_increment; } set { m_increment = value; } }
		public int DecimalPlaces { get { return m_decimalPlaces; } set { m_decimalPlaces = value; ShowValue(); } }
		public bool ThousandsSeparator { get { return m_thousands; } set { m_thousands = value; ShowValue(); } }
		/// <summary>A typed number outside Minimum..Maximum is moved into the range (else the old value comes back).</summary>
		public bool AutoCorrectValue { get { return m_autoCorrect; } set { m_autoCorrect = value; } }
		/// <summary>Each typed number becomes the value at once, not only on Enter or focus loss.</summary>
		public bool AutoUpdateValue { get { return m_autoUpdate; } set { m_autoUpdate = value; } }
		/// <summary>The text is selected after a minus/plus tap.</summary>
		public bool AutoSelectOnPlusMinus { get { return m_autoSelect; } set { m_autoSelect = value; } }
		public UpDownStyle UpDownStyle { get { return m_style; } set { m_style = value; Invalidate(); } }

		public UpDownAlignment UpDownAlign
		{
			get { return m_align; }
			set
			{
				m_align = value;
				m_minus.HorizontalAlignment = m_plus.HorizontalAlignment = value == UpDownAlignment.Left ? HAlignment.Left : HAlignment.Right;
			}
		}

		public int UpDownWidth { get { return m_upDownWidth; } set { m_upDownWidth = value; SizeButtons(); } }
		public int UpDownBorderThickness { get { return m_minus.BorderThickness; } set { m_minus.BorderThickness = m_plus.BorderThickness = value; } }

		private void ShowValue()
		{
			m_showing = true;
			Text = m_value.ToString((m_thousands ? "N" : "F") + m_decimalPlaces, CultureInfo.CurrentCulture);
			m_showing = false;
		}

		/// <summary>Takes the typed text as the value; text that is no number (or out of range without AutoCorrectValue) is put back.</summary>
		private void ParseText()
		{
			decimal v;
			if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out v) && (m_autoCorrect || (v >= m_minimum && v <= m_maximum)))
				Value = v;
			else
				ShowValue();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			decimal v;
			if (m_autoUpdate && !m_showing && decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out v) && v >= m_minimum && v <= m_maximum)
				m_value = v;
		}

		protected override void OnButtonClick(UITextBoxButtonEventArgs e)
		{
			if (!ReadOnly && (e.Button == m_minus || e.Button == m_plus))
			{
				ParseText();
				Value = m_value + (e.Button == m_plus ? m_increment : -m_increment);
				if (m_autoSelect)
					SelectAll();
			}
			base.OnButtonClick(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && !ReadOnly)
				ParseText();
			base.OnKeyDown(e);
		}

		protected internal override void OnLostFocus()
		{
			if (!ReadOnly)
				ParseText();
			base.OnLostFocus();
		}

		protected override void OnResize(Size newCtrlSize)
		{
			base.OnResize(newCtrlSize);
			SizeButtons();
		}

		private void SizeButtons()
		{
			m_minus.Size = m_plus.Size = new Size(m_upDownWidth, Math.Max(1, ClientRectangle.Height));
		}

		/// <summary>Minus or plus button; draws its sign (Plain) or arrow (UpDown) AdornmentSize pixels wide.</summary>
		private class SignButton : UITextBoxButton
		{
			private readonly UINumericUpDown m_owner;
			private readonly bool m_isPlus;

			public SignButton(UINumericUpDown owner, bool plus)
			{
				m_owner = owner;
				m_isPlus = plus;
				AdornmentSize = 12;
			}

			protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
			{
				base.OnPaint(e, rect);
				int s = Math.Max(2, Math.Min(AdornmentSize, Math.Min(rect.Width, rect.Height)) / 2);
				Point c = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
				using (Pen p = new Pen(ActualDrawObjects.ForeBrush.Color, 2))
				{
					if (m_owner.m_style == UpDownStyle.UpDown)
					{
						int d = m_isPlus ? -s / 2 : s / 2;
						e.Graphics.DrawLines(p, new Point[] { new Point(c.X - s, c.Y - d), new Point(c.X, c.Y + d), new Point(c.X + s, c.Y - d) });
						return;
					}
					e.Graphics.DrawLine(p, c.X - s, c.Y, c.X + s, c.Y);
					if (m_isPlus)
						e.Graphics.DrawLine(p, c.X, c.Y - s, c.X, c.Y + s);
				}
			}
		}
	}
}
