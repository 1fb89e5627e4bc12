/*
 * A text box the control draws itself, which builds its value one key at a time. OnKeyUp turns a
 * key into a character through GetKeyChar, filters it by DataType and appends it to Text. Every
 * Text assignment repaints the control and raises OnValueChanged. When Keyboard is not None, a
 * click in the right-hand button strip either raises OnButtonClick or, with no subscriber, opens a
 * text or numeric dialog whose result replaces Text. Painting goes through an off-screen bitmap,
 * DrawText stores the next cursor position in CursorX, and on Windows CE a timer toggles
 * DrawCursor once a second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Template.Forms;
namespace SeltaTro.Controls
{
	public class EditBox : TransparentControl
	{
		#region variables

		/// <summary>
		/// Blinks the cursor. It is not added to components, so Dispose stops and frees it
		/// separately.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Where the last mouse press landed. OnMouseDown records it so OnClick can tell whether
		/// the button strip was hit.
		/// </summary>
		private Point ClickPoint = new Point();
		/// <summary>
		/// Left edge of the cursor, recomputed by DrawText on each paint from the measured text
		/// width.
		/// </summary>
		private int CursorX = 4;
		private int CursorY = 4;
		private Color _BorderColor = Color.Black;
		private CursorStyle _CursorStyle = CursorStyle.None;
		private ButtonClickHandler ButtonClickEvent;

		private ValueChangedHandler ValueChangedEvent;
		/// <summary>
		/// Current blink phase, flipped by timer1_Tick. While it is false, no cursor is painted.
		/// </summary>
		private bool DrawCursor;
		private int _BorderWidth;

		private string _Caption;
		private KeypoardType _KeyboardType;
		private EditValueType _DataType;
		private char _PasswordChar;
		private int _SelectionLength;
		private int _SelectionStart;

		#endregion


		#region constructor/destructor

		public EditBox()
		{
			//initialize the control
			InitializeComponent();

			// only blink the cursor when running on the device
			if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				// When the timer is left off, DrawCursor stays false and the cursor never appears.
				timer1.Enabled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Disables the timer before disposing it, so it raises no more Tick events.
			if (disposing && (timer1 != null))
			{
				timer1.Enabled = false;
				timer1.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region public poperties

		public string Caption
		{
			set { this._Caption = value; }
			get { return this._Caption; }
		}

		public KeypoardType Keyboard
		{
			set { _KeyboardType = value; }
			get { return this._KeyboardType; }
		}

		#endregion

		#region public delegates

		public delegate void ButtonClickHandler(object sender);

		/// <summary>
		/// A subscriber replaces the built-in dialogs: when the button strip is clicked, OnClick
		/// raises this instead of opening frmDialog.
		/// </summary>
		public event ButtonClickHandler OnButtonClick
		{
			add { ButtonClickEvent += value; }
			remove { ButtonClickEvent -= value; }
		}

		public delegate void ValueChangedHandler(string value);
		/// <summary>
		/// Raised by the Text setter with the new value on every assignment, whether from a key
		/// press, a dialog or code.
		/// </summary>
		public event ValueChangedHandler OnValueChanged
		{
			add { ValueChangedEvent += value; }
			remove { ValueChangedEvent -= value; }
		}

		#endregion

		#region protected overriden events

		protected override void OnMouseDown(MouseEventArgs e)
		{
			ClickPoint.X = e.X;
			ClickPoint.Y = e.Y;
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Maps a key's KeyValue to the character it types, using the tables below. Shift selects
		/// the shifted set, and unshifted letters follow Caps Lock. Numpad digits 96 to 105 drop by
		/// 48, so 97 gives '1'. Any key not listed returns the default char, which OnKeyUp treats
		/// as nothing to do.
		/// </summary>
		protected virtual char GetKeyChar(KeyEventArgs e)
		{
			// Shifted Characters
			if (e.Shift)
			{
				if (e.KeyValue > 64 && e.KeyValue < 91)
					return (char)e.KeyValue;

				switch (e.KeyValue)
				{
					case 32: return ((char)32);
					case 48: return (')');
					case 49: return ('!');
					case 50: return ('@');
					case 51: return ('#');
					case 52: return ('$');
					case 53: return ('%');
					case 54: return ('^');
					case 55: return ('&');
					case 56: return ('*');
					case 57: return ('(');
					case 186: return (':');
					case 188: return ('<');
					case 189: return ('_');
					case 190: return ('>');
					case 191: return ('?');
					case 192: return ('~');
					case 219: return ('{');
					case 220: return ('|');
					case 221: return ('}');
					case 222: return ('"');

				}


			}
			else
			{
				// Letters
				if (e.KeyValue > 64 && e.KeyValue < 91)
				{
					// caps lock is on
					if (ControlExtension.IsKeyLocked(this, Keys.CapsLock))
						return (char)(e.KeyValue);
					else
						return (char)(e.KeyValue + 32);
				}

				// Numbers 0 - 9
				if (e.KeyValue > 47 && e.KeyValue < 58)
					return (char)(e.KeyValue);

				// Numpad numbers 0 - 9
				if (e.KeyValue > 95 && e.KeyValue < 106)
					return (char)(e.KeyValue - 48);


				switch (e.KeyValue)
				{
					case 107: return ('+');
					case 8: return ((char)8);
					case 32: return ((char)32);
					case 186: return (';');
					case 187: return ('=');
					case 188: return (',');
					case 189: return ('-');
					case 190: return ('.');
					case 191: return ('/');
					case 220: return ('\\');
					case 222: return ('\'');
				}

			}
			return new char();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
		}

		/// <summary>
		/// Works on key release. The finally block repaints even when an early return rejects the
		/// key.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			try
			{
				base.OnKeyUp(e);

				char key = this.GetKeyChar(e);

				// nothing to process
				if (key.Equals(default(char)))
					return;
					

				// clear all text
				if (key == (char)12)
				{
					this.Text = String.Empty;
					return;
				}

				// backspace or [del]
				if (key == (char)8 || key == (char)8)
				{
					if (!String.IsNullOrEmpty(this.Text))
						this.Text = this.Text.Remove(this.Text.Length - 1, 1);
					return;
				}

				// integer
				// 48 - 57 = 0 - 9
				// 45 = subtraction
				// 46 = decimal
				if (this.DataType == EditValueType.Integer)
				{
					// no decimals
					if (key == '.')
						return;

					// allow the "-"
					if (key == '-')
					{
						// On an empty box the minus becomes the whole text, and the digit check
						// below then returns, so it is not appended a second time. A minus typed
						// after other text is dropped.
						if (String.IsNullOrEmpty(this.Text))
							this.Text = "-";
						else
							return;
					}

					// numbers only
					if (key < '0' || key > '9')
						return;
				}

				// double
				if (this.DataType == EditValueType.Double)
				{

					// allow the "-"
					if (key == '-')
					{
						if (String.IsNullOrEmpty(this.Text))
							this.Text = "-";
						else
							return;
					}

					// allow decimals
					if (key == '.')
					{
						// A second point is refused. On an empty box the point becomes "0.".
						// Either way the digit check below returns before the final append, so
						// "12" followed by '.' gives "12.".
						if (this.Text.IndexOf('.') > 0) return;
						if (this.Text.Length == 0)
							this.Text += "0.";
						else
							this.Text += '.';
					}

					// numbers only
					if (key < '0' || key > '9')
						return;
				}

				// Add the key
				this.Text += key;
			}
			finally
			{
				this.Refresh();
			}
		}

		protected override void OnClick(EventArgs e)
		{
			{
				if (Keyboard != KeypoardType.None)
				{
					// The button strip is the rightmost 52 pixels: in a 200-pixel-wide box, a
					// press at X 149 or beyond counts as a button click.
					if (ClickPoint.X > Width - 52)
					{
						try
						{
							// A subscriber takes over completely: the method returns here, so
							// base.OnClick and its Click event are skipped.
							if (this.ButtonClickEvent != null)
							{
								this.ButtonClickEvent(this);
								return;
							}
							else
							{
								if (this.Keyboard == KeypoardType.Alpha)
								{
									string s = this.Text;
									if (frmDialog.Instance.GetStringValue(Caption, ref s) == DialogResult.OK)
										this.Text = s;
								}
								else
								{
									double v = 0;

									if (!string.IsNullOrEmpty(Text))
										v = Convert.ToDouble(Text);

									if (frmDialog.Instance.GetNumericValue(Caption, ref v) == DialogResult.OK)
										this.Text = v.ToString();
								}
							}
						}
						catch (Exception ex)
						{
							System.Windows.Forms.MessageBox.Show(ex.Message);
						}
					}
				}
			}
			base.OnClick(e);
		}

		/// <summary>
		/// Left empty because OnPaint covers the whole client area with its own bitmap, so no
		/// separate background erase is needed.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs pe)
		{

			// Draws into an off-screen bitmap and copies it once at the end, so the control
			// appears only when fully drawn.
			using (Bitmap TempImage = new Bitmap(Width, Height))
			{
				using (Graphics g = Graphics.FromImage(TempImage))
				{

					g.Clear(this.BackColor);
					// The text area is inset from the edges: a 30-pixel-high box gets a text area
					// 22 pixels high, starting at X 7, Y 4.
					System.Drawing.Rectangle DisplayRect = new Rectangle(7, 4, Width - 8, Height - 8);

					if (DrawCursor)
					{
						// The cursor uses the CursorX left by the previous DrawText, since
						// DrawText runs after this. By default it is a 2-pixel bar as tall as the
						// text area. Horizontal turns it into a 2-pixel underline as wide as that
						// height, and Cube into a square.
						System.Drawing.Rectangle CursorRect = new Rectangle(CursorX, CursorY, 2, DisplayRect.Height);

						if (CursorStyle == CursorStyle.Horizontal)
						{
							CursorRect.Y = DisplayRect.Y + DisplayRect.Height - 2;
							CursorRect.Height = 2;
							CursorRect.Width = DisplayRect.Height;
						}
						if (CursorStyle == CursorStyle.Cube)
						{
							CursorRect.Width = CursorRect.Height;
						}

						g.FillRectangle(new SolidBrush(System.Drawing.Color.Black), CursorRect);
					}

					if (Keyboard == KeypoardType.None)
						g.Draw3DBorder(this.ClientRectangle, BorderWidth, BorderColor);
					else
					{
						GraphicsExtension.DrawImageWithTransparency(g, Aurora.Properties.Resources.edit, new Rectangle(ClientRectangle.Width - 48, 0, 48, ClientRectangle.Height));
						// The edit image takes the right 48 pixels and the text area shrinks by
						// 45, so text stops short of the button.
						DisplayRect.Width -= 45;


						if (BorderWidth > 0)
						{
							g.Draw3DBorder(this.ClientRectangle, BorderWidth, BorderColor);
							// Separator between text and button: a white line next to a
							// border-coloured one.
							g.DrawLine(new Pen(Color.White), DisplayRect.Width + 1, 2, DisplayRect.Width + 1, ClientRectangle.Height - 3);
							g.DrawLine(new Pen(BorderColor), DisplayRect.Width + 2, 2, DisplayRect.Width + 2, ClientRectangle.Height - 2);

						}
					}

					// Draw the Text
					DrawText(g, DisplayRect);

				}
				pe.Graphics.DrawImage(TempImage, 0, 0);
			}
		}

		#endregion

		/// <summary>
		/// Draws the text left-aligned in DisplayRect, then measures it to place the cursor just
		/// after it. Text 40 pixels wide with BorderWidth 2 gives CursorX 51.
		/// </summary>
		private void DrawText(Graphics g, Rectangle DisplayRect)
		{
			string displayText = string.Empty;

			// Any non-zero PasswordChar masks the text with one '*' per character. The
			// PasswordChar value itself is not what gets drawn.
			if (PasswordChar != 0)
			{
				for (int i = 0; i < Text.Length; i++)
				{
					displayText += '*';
				}
			}
			else
				displayText = Text;

			g.Draw3DText(displayText, this.Font, new SolidBrush(ForeColor), DisplayRect, TextAlignment.CenterLeft, TextStyle.Flat, 2, System.Drawing.Color.White, System.Drawing.Color.DarkGray, 0);

			SizeF textSize = g.MeasureString(displayText, Font);

			CursorX = (int)textSize.Width + BorderWidth + 9;
		}

		public System.Drawing.Color BorderColor
		{
			get
			{
				return _BorderColor;
			}

			set
			{
				_BorderColor = value;
				this.Refresh();
			}
		}

		public System.Int32 BorderWidth
		{
			get
			{
				return _BorderWidth;
			}

			set
			{
				_BorderWidth = value;
				this.Refresh();
			}
		}

		public CursorStyle CursorStyle
		{
			get
			{
				return _CursorStyle;
			}

			set
			{
				_CursorStyle = value;
				this.Refresh();
			}
		}

		public EditValueType DataType
		{
			set { _DataType = value; }
			get { return this._DataType; }
		}

		public char PasswordChar
		{
			set { _PasswordChar = value; }
			get { return this._PasswordChar; }
		}

		public int SelectionLength
		{
			set { _SelectionLength = value; }
			get { return this._SelectionLength; }
		}

		public int SelectionStart
		{
			set { _SelectionStart = value; }
			get { return this._SelectionStart; }
		}

		/// <summary>
		/// Every set repaints at once and then raises OnValueChanged, even when the value is
		/// unchanged. OnKeyUp and OnClick change the value only through this setter.
		/// </summary>
		public override System.String Text
		{
			get
			{
				return base.Text;
			}

			set
			{
				base.Text = value;
				this.Refresh();
				// fire the event
				if (this.ValueChangedEvent != null) this.ValueChangedEvent(value);
			}
		}

		#region component designer generated code

		private void InitializeComponent()
		{
			this.timer1 = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// EditBox
			// 
			this.ResumeLayout(false);

		}

		#endregion

		#region events

		/// <summary>
		/// Toggles the cursor on each 1000-millisecond tick, so it shows for a second and hides for
		/// a second. CursorStyle None forces it off. Exceptions from Refresh are caught and dropped
		/// here.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				if (CursorStyle != CursorStyle.None)
					this.DrawCursor = !this.DrawCursor;

				else
					this.DrawCursor = false;
					
				this.Refresh();
			}
			catch
			{
			}

		}
		#endregion

	}
}
