/*
 * Renders a date/time picker's value as a row of measured text parts and lets the user edit it
 * with the keyboard or mouse. TextParse splits the picker's format pattern into TextPart runs:
 * runs of one repeated letter, separators and quoted literals. OnPaint reruns it whenever
 * m_doParse is set. Mouse clicks and arrow keys move m_TextSelected between editable parts, while
 * digit keys, Up/Down and A/P rebuild the picker's Value from the selected part. The selection
 * methods first run ValidateYear, which writes the displayed year back into Value and sets
 * m_doParse so the next paint rebuilds the parts.
 */
namespace Renvaren.UIElements {
	using System;
	using System.Globalization;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	using Renvaren.Drawing;
	using Renvaren.UIElements.Themes;
	using System.Xml.Serialization;

	public class UIDateTimeLabel : UILabel {
		/// <summary>
		/// Owning picker; when it is null, Text falls back to the base label and every editing path
		/// returns early.
		/// </summary>
		private UIDateTimePicker m_dateTimeComboBox = null;

		/// <summary>
		/// These brushes stay null while their colour is empty or Transparent, so DrawEditableText
		/// then falls back to the label's fore brush.
		/// </summary>
		SolidBrush m_saturdayBrush;
		SolidBrush m_sundayBrush;
		SolidBrush m_actualBrush;

		Color m_saturdayColor = Color.Transparent;
		Color m_sundayColor = Color.Transparent;
		Color m_defaultValueColor = Color.Transparent;

		/// <summary>
		/// Chooses the brush OnPaint uses; the Text setter sets Saturday or Sunday from the day of
		/// the week and otherwise keeps Actual, which only the internal SpecialDayType setter
		/// assigns.
		/// </summary>
		SpecialDayType m_type = SpecialDayType.Normal;

		/// <summary>
		/// Display runs in left-to-right order, rebuilt by TextParse; m_TextSelected holds an index
		/// into this list.
		/// </summary>
		List<TextPart> m_TextParts;

		/// <summary>
		/// Index of the highlighted part, or -1 for none; while the picker IsNone, 0 only marks
		/// that the empty value is selected.
		/// </summary>
		int m_TextSelected = -1;

		Color m_selectedForeColor;
		Color m_selectedBackColor;

		/// <summary>
		/// Selection brushes are created on demand in DrawEditableText and dropped when their
		/// colour changes.
		/// </summary>
		SolidBrush m_selectedBackBrush;
		SolidBrush m_selectedForeBrush;

		/// <summary>
		/// True when m_TextParts may be stale; OnPaint reparses and clears it, and ValidateYear
		/// does nothing while it is set.
		/// </summary>
		bool m_doParse = true;

		/// <summary>
		/// Offset of the first part inside the content area, set while drawing and reused by
		/// OnMouseDown for hit-testing, so clicks before the first paint test against zero.
		/// </summary>
		Point m_textStartPos = Point.Empty;
		/// <summary>
		/// Digit position the last typed year digit replaced (0 thousands to 3 units), or -1 when
		/// the next year keystroke starts over.
		/// </summary>
		int m_lastYearDigit = -1;

		public UIDateTimeLabel(UIDateTimePicker ctrl) {
			m_dateTimeComboBox = ctrl;
			m_TextParts = new List<TextPart>();
			m_selectedForeColor = UIThemeManager.CurrentTheme.DefaultColors.HighlightText;
			m_selectedBackColor = UIThemeManager.CurrentTheme.DefaultColors.Highlight;
			SetFlags(ElementInternalFlags.IsFocusable, ElementInternalFlags.IsFocusable | ElementInternalFlags.TransparentMouse);
		}

		/// <summary>
		/// Releases each brush the label created and nulls it, so the lazy creators and setters
		/// treat it as absent.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (m_selectedBackBrush != null) {
					m_selectedBackBrush.Dispose();
					m_selectedBackBrush = null;
				}
				if (m_selectedForeBrush != null) {
					m_selectedForeBrush.Dispose();
					m_selectedForeBrush = null;
				}
				if (m_saturdayBrush != null) {
					m_saturdayBrush.Dispose();
					m_saturdayBrush = null;
				}
				if (m_sundayBrush != null) {
					m_sundayBrush.Dispose();
					m_sundayBrush = null;
				}
				if (m_actualBrush != null) {
					m_actualBrush.Dispose();
					m_actualBrush = null;
				}
			}
			base.Dispose(disposing);
		}

		[XmlAttribute]
		public override string Text {
			get {
				if (m_dateTimeComboBox == null)
					return base.Text;
				return m_dateTimeComboBox.Text;
			}
			// The weekend type is read from the picker's Value before the new text is stored;
			// OnFormatChanged only flags a reparse.
			set {
				if (m_dateTimeComboBox != null) {
					OnFormatChanged();
					if (m_dateTimeComboBox.Value.DayOfWeek == DayOfWeek.Saturday)
						m_type = SpecialDayType.Saturday;
					else if (m_dateTimeComboBox.Value.DayOfWeek == DayOfWeek.Sunday)
						m_type = SpecialDayType.Sunday;
					else if (m_type != SpecialDayType.Actual)
						m_type = SpecialDayType.Normal;
					// Clears the inherited cached display string so it is rebuilt from the new
					// text.
					m_displayText = null;
					m_dateTimeComboBox.Text = value;
				}
				else
					base.Text = value;
			}
		}

		public void CancelSelection() {
			if (m_TextSelected != -1) {
				m_TextSelected = -1;
				Invalidate();
			}
		}
		/// <summary>
		/// Only flags a reparse, which the next paint carries out; an empty (IsNone) picker also
		/// drops any selection.
		/// </summary>
		public void OnFormatChanged() {
			m_doParse = true;
			if (m_dateTimeComboBox != null && m_dateTimeComboBox.IsNone)
				m_TextSelected = -1;
		}

		public Color SelectedBackColor {
			get { return m_selectedBackColor; }
			set {
				// An empty colour falls back to the theme highlight; disposing the old brush makes
				// DrawEditableText recreate it with the new colour.
				if (value.IsEmpty)
					value = UIThemeManager.CurrentTheme.DefaultColors.Highlight;
				if (value != m_selectedBackColor) {
					if (m_selectedBackBrush != null) {
						m_selectedBackBrush.Dispose();
						m_selectedBackBrush = null;
					}
					m_selectedBackColor = value;
					Invalidate();
				}
			}
		}

		public Color SelectedForeColor {
			get { return m_selectedForeColor; }
			set {
				// Same rule as SelectedBackColor, with the theme's highlight-text colour as
				// fallback.
				if (value.IsEmpty)
					value = UIThemeManager.CurrentTheme.DefaultColors.HighlightText;
				if (value != m_selectedForeColor) {
					if (m_selectedForeBrush != null) {
						m_selectedForeBrush.Dispose();
						m_selectedForeBrush = null;
					}
					m_selectedForeColor = value;
					Invalidate();
				}
			}
		}

		bool AllowLabelEdit {
			// Keyboard and mouse editing happen only for the DropDown style; OnKeyDown, OnKeyPress
			// and OnMouseDown return early otherwise.
			get { return m_dateTimeComboBox != null && m_dateTimeComboBox.DropDownStyle == UIComboBoxStyle.DropDown; }
		}

		internal SpecialDayType SpecialDayType {
			get { return m_type; }
			set { m_type = value; }
		}
		public Color DefaultValueColor {
			get { return m_defaultValueColor; }
			set {
				m_defaultValueColor = value;
				if (m_actualBrush != null)
					m_actualBrush.Dispose();
				// The brush is rebuilt on every set, even when the colour is unchanged; an empty
				// or Transparent colour leaves no brush.
				m_actualBrush = (m_defaultValueColor.IsEmpty || (m_defaultValueColor == Color.Transparent)) ? null : new SolidBrush(m_defaultValueColor);
			}
		}
		public Color SaturdayColor {
			get { return m_saturdayColor; }
			set {
				if (value != m_saturdayColor) {
					m_saturdayColor = value;
					if (m_saturdayBrush != null)
						m_saturdayBrush.Dispose();
					// The brush is replaced only when the colour changes; an empty or Transparent
					// colour yields null.
					m_saturdayBrush = m_saturdayColor.IsEmpty || (m_saturdayColor == Color.Transparent) ? null : new SolidBrush(m_saturdayColor);
				}
			}
		}
		public Color SundayColor {
			get { return m_sundayColor; }
			set {
				if (value != m_sundayColor) {
					m_sundayColor = value;
					if (m_sundayBrush != null)
						m_sundayBrush.Dispose();
					m_sundayBrush = m_sundayColor.IsEmpty || (m_sundayColor == Color.Transparent) ? null : new SolidBrush(m_sundayColor);
				}
			}
		}
		#region Editing
		/// <summary>
		/// Switches the label to keyboard edit mode by selecting the first editable part.
		/// </summary>
		public void GoToEditMode() {
			if (m_dateTimeComboBox == null)
				return;
			// With no value, only the placeholder index 0 can be selected.
			if (m_dateTimeComboBox.IsNone) {
				m_TextSelected = 0;
				Invalidate();
			}
			else {
				ValidateYear();
				m_TextSelected = -1;
				// Scans forward from -1 to the first editable part and leaves -1 if there is none;
				// parts dd, /, MM select index 0.
				do {
					++m_TextSelected;
					if (m_TextSelected >= m_TextParts.Count) {
						m_TextSelected = -1;
						break;
					}
				} while (!m_TextParts[m_TextSelected].IsEditable);
				Invalidate();
			}
		}

		/// <summary>
		/// Draws each part left to right at its measured width, filling the selected one with the
		/// highlight; y holds the rectangle height, z the top, and x advances by each part's width.
		/// </summary>
		private void DrawEditableText(Graphics m_graphics, Rectangle rect, Brush brush) {
			int x = rect.Left;
			int y = rect.Height;
			int z = rect.Top;

			if (m_selectedBackBrush == null)
				m_selectedBackBrush = new SolidBrush(this.SelectedBackColor);
			if (m_selectedForeBrush == null)
				m_selectedForeBrush = new SolidBrush(this.SelectedForeColor);

			if (m_TextParts.Count > 0) {
				Alignment align = this.TextAlignment;
				m_textStartPos = Point.Empty;
				// Relies on the declared order of Alignment: values up to MiddleRight centre
				// vertically on the first part's height, values up to BottomRight sit on the
				// bottom, and the rest keep Y at 0; left alignments keep X at 0. Example: width
				// 100 and parts totalling 60 with MiddleCenter give X 20.
				if (align <= Alignment.MiddleRight) {
					m_textStartPos.Y = (y - m_TextParts[0].Size.Height) / 2;
					if (align == Alignment.MiddleCenter)
						m_textStartPos.X = (rect.Width - CalculateTextLenght()) / 2;
					else if (align == Alignment.MiddleRight)
						m_textStartPos.X = rect.Width - CalculateTextLenght();
				}
				else if (align <= Alignment.BottomRight) {
					m_textStartPos.Y = y - m_TextParts[0].Size.Height;
					if (align == Alignment.BottomCenter)
						m_textStartPos.X = (rect.Width - CalculateTextLenght()) / 2;
					else if (align == Alignment.BottomRight)
						m_textStartPos.X = rect.Width - CalculateTextLenght();
				}
				else if (align == Alignment.TopCenter)
					m_textStartPos.X = (rect.Width - CalculateTextLenght()) / 2;
				else if (align == Alignment.TopRight)
					m_textStartPos.X = rect.Width - CalculateTextLenght();
				x = x + m_textStartPos.X;
				z = z + m_textStartPos.Y;

				Brush fBrush = this.DrawForeBrush;
				Font fDraw = this.DrawFont;

				foreach (TextPart p in m_TextParts) {
					// The selected part uses the highlight fore brush only while IsEnabledVisible
					// and otherwise keeps the normal fore brush over the fill; unselected parts
					// use the special-day brush when there is one.
					if (m_TextSelected == m_TextParts.IndexOf(p)) {
						m_graphics.FillRectangle(m_selectedBackBrush, x, z, p.Size.Width, p.Size.Height);
						GraphicsEx.DrawStringEx(m_graphics, p.Text, fDraw, IsEnabledVisible ? m_selectedForeBrush : fBrush, x, z);
					}
					else
						GraphicsEx.DrawStringEx(m_graphics, p.Text, fDraw, brush ?? fBrush, x, z);
					x += p.Size.Width;
				}
			}
		}

		/// <summary>
		/// Sum of the part widths, used to centre or right-align the row.
		/// </summary>
		private int CalculateTextLenght() {
			int l = 0;
			foreach (TextPart p in m_TextParts) {
				l += p.Size.Width;
			}
			return l;
		}

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect) {
			string strText = this.DisplayText; 
			if (String.IsNullOrEmpty(strText)) 
				return;
			Brush iBrush = null;
			// The brush is chosen before any reparse, so a type change made by the reparse below
			// only shows on the next paint.
			if (m_type != SpecialDayType.Normal) {
				switch (m_type) {
					case SpecialDayType.Actual: iBrush = m_actualBrush; break;
					case SpecialDayType.Saturday: iBrush = m_saturdayBrush; break;
					case SpecialDayType.Sunday: iBrush = m_sundayBrush; break;
				}
			}
			// Assigning Text calls OnFormatChanged, which sets m_doParse again, so the flag must
			// be cleared after the assignment or every paint would reparse.
			if (m_doParse && m_dateTimeComboBox != null) {
				this.SuspendedRedraw = true;
				this.Text = TextParse(e.Graphics, m_dateTimeComboBox.Value);
				m_doParse = false;
				this.SuspendedRedraw = false;
			}
			// Part-by-part drawing is used only for a DropDown picker that holds a value;
			// otherwise the whole display string is drawn.
			if (m_dateTimeComboBox != null && m_dateTimeComboBox.DropDownStyle == UIComboBoxStyle.DropDown && !m_dateTimeComboBox.IsNone) {
				DrawEditableText(e.Graphics, rect, iBrush);
			}
			else
				DrawString(e.Graphics, strText, rect, iBrush);
		}

		protected override void OnMouseDown(UIMouseEventArgs e) {
			base.OnMouseDown(e);

			if (m_dateTimeComboBox == null || m_dateTimeComboBox.IsNone || !AllowLabelEdit)
				return;

			Rectangle rect = this.ContentRectangle;

			Size size = rect.Size;

			int x = rect.Left + m_textStartPos.X;
			int y = rect.Top + m_textStartPos.Y;

			int tSelected = m_TextSelected;

			// ValidateYear runs before the hit test; tSelected keeps the previous index so that
			// only a real change repaints.
			this.ValidateYear();

			Point ePos = e.ContentLocation;

			// Each hit box spans a part's measured width and the full content height from the
			// stored text start; a click on a separator or past the text cancels the selection.
			foreach (TextPart part in m_TextParts) {
				rect = new Rectangle(x, y, part.Size.Width, size.Height);
				if (rect.Contains(ePos.X, ePos.Y) && part.IsEditable) {
					m_TextSelected = m_TextParts.IndexOf(part);
					if (tSelected != m_TextSelected)
						Invalidate();
					return;
				}
				x += part.Size.Width;
			}
			CancelSelection();
		}

		/// <summary>
		/// True when the selected part's pattern holds the 't' designator letter, which gates the A
		/// and P keys.
		/// </summary>
		bool AMPMSelected {
			get {
				if (m_TextSelected < 0)
					return false;
				return (m_TextParts[m_TextSelected].Format.IndexOf('t') >= 0);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (e.Handled || !AllowLabelEdit)
				return;
			if (m_dateTimeComboBox != null) {
				switch (e.KeyCode) {
					case Keys.A:
						if (AMPMSelected)
							DateAMPM(false);
						break;
					case Keys.P:
						if (AMPMSelected)
							DateAMPM(true);
						break;
					case Keys.Up:
						// With no value and the placeholder selected, Up or Down gives the picker
						// a value; with nothing selected, the key calls SelectNextControl instead
						// (false for Up, true for Down).
						if (m_dateTimeComboBox.IsNone && m_TextSelected == 0) {
							m_dateTimeComboBox.IsNone = false;
							Invalidate();
						}
						else if (m_TextSelected == -1)
							this.SelectNextControl(false);
						else
							DateIncDec(1);
						break;
					case Keys.Down:
						if (m_dateTimeComboBox.IsNone && m_TextSelected == 0) {
							m_dateTimeComboBox.IsNone = false;
							Invalidate();
						}
						else if (m_TextSelected == -1)
							this.SelectNextControl(true);
						else
							DateIncDec(-1);
						break;
					case Keys.Left:
						SelectPrevious();
						break;
					case Keys.Right:
						SelectNext();
						break;
				}
			}
			// The key counts as handled whenever a part is still selected, so arrow keys stay in
			// the label during editing.
			e.Handled = (m_TextSelected >= 0);
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			base.OnKeyPress(e);
			if (e.Handled || !this.AllowLabelEdit)
				return;
			if (m_TextSelected < 0 || m_TextSelected >= m_TextParts.Count)
				return;

			int i = 0;
			int newTens = -1;
			int dif = 0;
			Convert.ToString(m_dateTimeComboBox.Value);

			// Only digit keys are handled; dif is the digit typed.
			if (e.KeyChar >= '0' && e.KeyChar <= '9') {
				dif = e.KeyChar - '0';
				e.Handled = true;
			}
			else
				return;			

			TextPart p = m_TextParts[m_TextSelected];
			DateTime date = m_dateTimeComboBox.Value;

			int yearLen = 0;
			m_displayText = null;
			// i starts as the selected field's current value; the field is matched by the first
			// letter found in the order h/H, m, d, M, y, s, so mm means minutes and MM means
			// months.
			bool hourSelected = p.Format.IndexOf("h") >= 0 || p.Format.IndexOf("H") >= 0;
			if (hourSelected) {
				i = date.Hour;
			} else if (p.Format.IndexOf("m") >= 0) {
				i = date.Minute; 
			} else if (p.Format.IndexOf("d") >= 0) {
				i = date.Day;
			} else if (p.Format.IndexOf("M") >= 0) {
				i = date.Month;
			} else if (p.Format.IndexOf("y") >= 0) {
				// newTens chooses which digit of the full year the key replaces. Four-letter
				// formats start at the thousands digit and two-letter ones at the tens, and each
				// key moves one place right, wrapping after the units. Example: 2024 with keys 1,
				// 9, 8, 5 gives 1024, 1924, 1984, 1985.
				yearLen = p.Format.Length;
				if (m_lastYearDigit < 0)
					newTens = yearLen == 2 ? 2 : 0;
				else
					newTens = m_lastYearDigit + 1;
				if (newTens > 3)
					newTens = yearLen == 2 ? 2 : 0;
				i = date.Year;
			} else if (p.Format.IndexOf("s") >= 0) {
				i = date.Second;
			}
			int aPmValue = 0;
			// A keystroke on any non-year part stores -1, which restarts the year sequence.
			m_lastYearDigit = newTens;
			// When an AM/PM part exists, a selected hour is converted to 12-hour form and aPmValue
			// records the half (1 for AM, 2 for PM); 15 becomes 3 with 2.
			foreach (TextPart textpart in m_TextParts) {
				if (hourSelected && textpart.Format.IndexOf("t") >= 0) {
					if (i < 12)
						aPmValue = 1;
					else {
						i -= 12;
						aPmValue = 2;
					}
				}
			}
			// Other fields append the digit, so minute 5 followed by key 3 gives 53.
			if (newTens >= 0) {
				// year digit change
				if (newTens == 0) {
					int hundreds = i / 1000;
					hundreds = i - (hundreds * 1000);
					i = 1000 * dif + hundreds;
				}
				else if (newTens == 1) {
					int thousands = i / 1000;
					int hundreds = i / 100;
					i = (thousands * 1000) + (100 * dif) + (i - (hundreds * 100));
				}
				else if (newTens == 2) {
					int hundreds = i / 100;
					int tens = i / 10;
					i = (hundreds * 100) + (10 * dif) + (i - (tens * 10));
				}
				else if (newTens == 3)
					i = (i / 10) * 10 + dif;
			}
			else
				i = i * 10 + dif;

			// Rejected values fall back in two steps: first the leading digit is dropped, then the
			// typed digit is used alone, and the key is ignored if both fail. Minute 45 and key 7
			// gives 457, then 57; at 15:00 with an AM/PM part, key 4 gives 34, which SetKeyDate
			// makes 46 and rejects, then 4, stored as 16:00.
			try {
				date = SetKeyDate(p, i, date, aPmValue);
			}
			catch {
				try {
					string iStr = i.ToString();
					if (iStr.Length > 1)
						i = Convert.ToInt32(iStr.Remove(0, 1));
					date = SetKeyDate(p, i, date, aPmValue);
				}
				catch {
					try {
						date = SetKeyDate(p, dif, date, aPmValue);
					}
					catch {
						return;
					}
				}
			}
			m_dateTimeComboBox.Value = date;
		}

		private void SelectNext() {
			if (m_dateTimeComboBox == null)
				return;
			if (m_dateTimeComboBox.IsNone) {
				m_TextSelected = m_TextSelected >= 0 ? -1 : 0;
				Invalidate();
			}
			else {
				ValidateYear();
				do {
					++m_TextSelected;
					if (m_TextSelected >= m_TextParts.Count) {
						m_TextSelected = -1;
						break;
					}
				} while (!m_TextParts[m_TextSelected].IsEditable);
				Invalidate();
			}
		}

		private void SelectPrevious() {
			if (m_dateTimeComboBox == null)
				return;
			if (m_dateTimeComboBox.IsNone) {
				m_TextSelected = m_TextSelected >= 0 ? -1 : 0;
				Invalidate();
			}
			else {
				ValidateYear();
				do {
					if (m_TextSelected < 0)
						m_TextSelected = m_TextParts.Count - 1;
					else
						--m_TextSelected;
					if (m_TextSelected < 0) {
						m_TextSelected = -1;
						break;
					}
				} while (!m_TextParts[m_TextSelected].IsEditable);
				Invalidate();
			}
		}

		private void DateIncDec(int direction) {
			if (m_TextSelected < 0 || m_TextSelected >= m_TextParts.Count)
				return;
			TextPart p = m_TextParts[m_TextSelected];
			DateTime value = m_dateTimeComboBox.Value;
			// The whole formatted value; its ending designator tells AM from PM.
			string format = value.ToString(GetFormat());

			// Each field wraps within its own range without carrying into its neighbour: 11 PM
			// plus one goes back 23 hours to 12 AM of the same day, 12 AM minus one goes forward
			// 23 hours, and minute 59 plus one becomes 00 in the same hour.
			if (p.Format.IndexOf("h") >= 0 || p.Format.IndexOf("H") >= 0) {
				if (p.Text == "11" && direction == 1 && format.EndsWith(m_dateTimeComboBox.DateTimeFormatInfo.PMDesignator))
					m_dateTimeComboBox.Value = value.AddHours(-23);
				else if (p.Text == "12" && direction == -1 && format.EndsWith(m_dateTimeComboBox.DateTimeFormatInfo.AMDesignator))
					m_dateTimeComboBox.Value = value.AddHours(23);
				else
					m_dateTimeComboBox.Value = value.AddHours(direction);
			} else if (p.Format.IndexOf("m") >= 0) {
				if (p.Text == "59" && direction == 1)
					m_dateTimeComboBox.Value = value.AddMinutes(-59);
				else if (p.Text == "00" && direction == -1)
					m_dateTimeComboBox.Value = value.AddMinutes(59);
				else
					m_dateTimeComboBox.Value = value.AddMinutes(direction);
			} else if (p.Format.IndexOf("d") >= 0) {
				// The day wraps between the month's last day and 1 by comparing with the displayed
				// text, so 30 April plus one becomes 1 April.
				if (p.Text == DateTime.DaysInMonth(value.Year, value.Month).ToString() && direction == 1)
					m_dateTimeComboBox.Value = value.AddDays(1 - DateTime.DaysInMonth(value.Year, value.Month));
				else if ((p.Text == "1" || p.Text == "01") && direction == -1)
					m_dateTimeComboBox.Value = value.AddDays(DateTime.DaysInMonth(value.Year, value.Month) - 1);
				else
					m_dateTimeComboBox.Value = value.AddDays(direction);
			} else if (p.Format.IndexOf("M") >= 0) {
				// December plus one subtracts 11 months, giving January of the same year.
				if (p.Text == "12" && direction == 1)
					m_dateTimeComboBox.Value = value.AddMonths(-11);
				else if ((p.Text == "1" || p.Text == "01") && direction == -1)
					m_dateTimeComboBox.Value = value.AddMonths(11);
				else
					m_dateTimeComboBox.Value = value.AddMonths(direction);
			} else if (p.Format.IndexOf("y") >= 0) {
				// The year has no wrap; AddYears moves 29 February to 28 February in a non-leap
				// year.
				m_dateTimeComboBox.Value = value.AddYears(direction);
			} else if (p.Format.IndexOf("s") >= 0) {
				if (p.Text == "59" && direction == 1)
					m_dateTimeComboBox.Value = value.AddSeconds(-59);
				else if (p.Text == "00" && direction == -1)
					m_dateTimeComboBox.Value = value.AddSeconds(59);
				else
					m_dateTimeComboBox.Value = value.AddSeconds(direction);
			} else if (p.Format.IndexOf("t") >= 0) {
				//AM or PM
				if (p.Text == m_dateTimeComboBox.DateTimeFormatInfo.PMDesignator)
					m_dateTimeComboBox.Value = value.AddHours(-12);
				else
					m_dateTimeComboBox.Value = value.AddHours(12);
			}
		}

		/// <summary>
		/// A and P set the half explicitly: nothing changes if the selected designator already
		/// matches, otherwise the value moves by 12 hours.
		/// </summary>
		private void DateAMPM(bool bPM) {
			if (m_TextSelected < 0 || m_TextSelected >= m_TextParts.Count)
				return;
			TextPart p = m_TextParts[m_TextSelected];
			bool bValue = p.Text == m_dateTimeComboBox.DateTimeFormatInfo.PMDesignator;
			if (bValue == bPM)
				return;
			DateTime value = m_dateTimeComboBox.Value;
			string format = value.ToString(GetFormat());
			if (p.Format.IndexOf("t") >= 0) {
				//AM or PM
				if (bValue && !bPM) {
					m_dateTimeComboBox.Value = value.AddHours(-12);
				}
				else if (!bValue) {
					if (bPM)
						m_dateTimeComboBox.Value = value.AddHours(12);
				}
			}
		}

		/// <summary>
		/// Builds a new DateTime with only the matched field replaced and milliseconds dropped, so
		/// an out-of-range v makes the DateTime constructor throw; OnKeyPress relies on this for
		/// its fallbacks. isAmPm 1 maps 12 to 0 and rejects values above 12, and 2 adds 12 to
		/// anything but 12.
		/// </summary>
		private DateTime SetKeyDate(TextPart p, int v, DateTime date, int isAmPm) {
			if (p.Format.IndexOf("h") >= 0 || p.Format.IndexOf("H") >= 0) {
				switch (isAmPm) {
					case 1:
						if (v == 12) v -= 12;
						if (v > 12) throw new FormatException();
						break;
					case 2:
						if (v != 12) v += 12;
						break;
				}
				return new DateTime(date.Year, date.Month, date.Day, v, date.Minute, date.Second);
			} else if (p.Format.IndexOf("m") >= 0) {
				return new DateTime(date.Year, date.Month, date.Day, date.Hour, v, date.Second);
			} else if (p.Format.IndexOf("d") >= 0) {
				return new DateTime(date.Year, date.Month, v, date.Hour, date.Minute, date.Second);
			} else if (p.Format.IndexOf("M") >= 0) {
				return new DateTime(date.Year, v, date.Day, date.Hour, date.Minute, date.Second);
			} else if (p.Format.IndexOf("s") >= 0) {
				return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, v);
			} else if (p.Format.IndexOf("y") >= 0) {
				return new DateTime(v, date.Month, date.Day, date.Hour, date.Minute, date.Second);
			}
			return date;
		}

		/// <summary>
		/// Maps the picker's Format to a pattern from its DateTimeFormatInfo; custom formats use
		/// CustomFormat, or the short date pattern when that is null or empty.
		/// </summary>
		private string GetFormat() {
			string format = "";

			switch (m_dateTimeComboBox.Format) {
				case DateTimePickerFormat.Long: {
						format = m_dateTimeComboBox.DateTimeFormatInfo.LongDatePattern;
					}
					break;
				case DateTimePickerFormat.Short: {
						format = m_dateTimeComboBox.DateTimeFormatInfo.ShortDatePattern;
					}
					break;
				case DateTimePickerFormat.Time: {
						format = m_dateTimeComboBox.DateTimeFormatInfo.ShortTimePattern;
					}
					break;
				default: {
						// custom
						string s = m_dateTimeComboBox.CustomFormat;
						if (s != null && s.Length > 0)
							format = s;
						else
							format = m_dateTimeComboBox.DateTimeFormatInfo.ShortDatePattern;
					}
					break;
			}

			return format;
		}

		/// <summary>
		/// Splits the pattern into runs of one repeated letter, with quoted literals as single
		/// parts, and returns the concatenated part texts. Example: dd/MM/yyyy gives dd, /, MM, /,
		/// yyyy, and 'at' gives a non-editable part showing at.
		/// </summary>
		private string TextParse(Graphics gr, DateTime value) {
			m_TextParts.Clear();
			string formatIn = GetFormat();
			// The appended marker differs from every pattern letter, so the final run gets flushed
			// into a part.
			formatIn = formatIn + '\xff';//end
			char lastChar = '\xff';
			string formatStr = "";
			bool bIgnore = false;

			foreach (char c in formatIn) {
				// A quote opens or closes a literal; both ends get the marker so that TextPart can
				// recognise and strip them.
				if (c == '\'') {
					if (bIgnore)
						formatStr += '\xff';
					bIgnore = !bIgnore;
					if (formatStr != null && formatStr.Length > 0) {
						// add old string part
						m_TextParts.Add(new TextPart(gr, value, formatStr, Font));
						formatStr = "";
					}
					if (bIgnore)
						formatStr += '\xff';
				}
				else if (bIgnore) {
					formatStr += c;
					continue;
				}
				else {
					if (c != lastChar && formatStr != null && formatStr.Length > 0) {
						// add old string part
						m_TextParts.Add(new TextPart(gr, value, formatStr, Font));
						formatStr = "";
					}
					formatStr += c;
					lastChar = c;
				}
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (TextPart part in m_TextParts)
				sb.Append(part.Text);
			return sb.ToString();
		}
		/// <summary>
		/// Does nothing while the parts are stale and only sets m_doParse afterwards so the next
		/// paint rebuilds them.
		/// </summary>
		private void ValidateYear() {
			if (m_doParse) {
				m_doParse = true;
				return;
			}
			TextPart p = null;
			foreach (TextPart part in m_TextParts) {
				if (part.Format.IndexOf("y") >= 0) {
					p = part;
					break;
				}
			}
			if (p != null) {
				DateTime curDate = this.m_dateTimeComboBox.Value;
				int year = curDate.Year;
				// Reparses the year part's displayed text with the invariant culture, so a
				// two-digit year is expanded by that calendar's rule, then clamps the year to the
				// picker's MinDate and MaxDate years; a failed parse keeps the current year.
				try {
					// in Compact Framework DateTime.Parse also parses shortstring with empty date as current date
					DateTime nDate = Convert.ToDateTime(curDate.Month.ToString() + "-" + curDate.Day + "-" + p.Text + " "
						+ curDate.Hour + ":" + curDate.Minute + ":" + curDate.Second, DateTimeFormatInfo.InvariantInfo);
					year = nDate.Year;
					if (year < m_dateTimeComboBox.MinDate.Year)
						year = m_dateTimeComboBox.MinDate.Year;
					else if (year > m_dateTimeComboBox.MaxDate.Year)
						year = m_dateTimeComboBox.MaxDate.Year;
				}
				catch { }
				m_dateTimeComboBox.Value = new DateTime(year, curDate.Month, curDate.Day, curDate.Hour, curDate.Minute, curDate.Second);
				m_doParse = true;
				Invalidate();
			}
			m_doParse = true;
		}
		#endregion

		/// <summary>
		/// Only the default text alignment, middle left, is applied here.
		/// </summary>
		internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style) {
			m_textAlignment = Alignment.MiddleLeft;
		}
	}

	/// <summary>
	/// One display run: its pattern, its formatted text and its measured size. IsEditable must be
	/// set first because CorrectFormat and ToString read it.
	/// </summary>
	internal class TextPart {
		public string	Format;
		public Size		Size;
		public bool		IsEditable;
		public string	Text;

		public TextPart(Graphics gr, DateTime date, string format, Font f) {
			IsEditable = IsDatePart(format);
			Format = CorrectFormat(format);
			Text = ToString(date, null);
			Size = GraphicsEx.MeasureStringEx(gr, Text, f);
		}
		public TextPart(Graphics gr, DateTime date, string format, Font f, DateTimeFormatInfo fi) {
			IsEditable = IsDatePart(format);
			Format = CorrectFormat(format);
			Text = ToString(date, fi);
			Size = GraphicsEx.MeasureStringEx(gr, Text, f);
		}
		/// <summary>
		/// A run containing any of these letters is editable.
		/// </summary>
		static private char[] dateTimeFormats = { 'd', 'M', 'y', 'm', 'h', 'H', 's', 't' };

		/// <summary>
		/// Literals and separators display their own pattern; a null fi formats with the current
		/// culture, and Trim removes the space CorrectFormat may add.
		/// </summary>
		private string ToString(DateTime date, DateTimeFormatInfo fi) {
			if (!IsEditable)
				return Format;
			return date.ToString(Format, fi).Trim();
		}

		private bool IsDatePart(string f) {
			if (f[0] == '\xff')
				return false;
			if (f.IndexOfAny(dateTimeFormats) >= 0)
				return true;
			return false;
		}

		/// <summary>
		/// DateTime.ToString reads a one-letter pattern such as d as a standard format, so the
		/// leading space turns it into a custom one.
		/// </summary>
		private string CorrectFormat(string f) {
			if (f.Length == 1 && IsEditable)
				return " " + f;					//prevent single "d" from masking like 1 instead of 01 if f="d"
			// Strips the markers around a quoted literal.
			if (f[0] == '\xff' && f[f.Length-1] == '\xff') {
				return f.Substring(1, f.Length - 2);
			}
			return f;
		}
	}
}
