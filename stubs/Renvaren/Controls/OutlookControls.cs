// Replacement for the missing part of the Renvaren UI toolkit: namespace Renvaren.Controls.OutlookControls
// (ImageButton: a painted button with image, text, colours per state and rounded border; TouchDateTimePicker;
// the gradient and enums their designers set). Alignment has the flag values of Renvaren.Drawing.Alignment.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Renvaren.Drawing;

namespace Renvaren.Controls.OutlookControls
{
	public enum Alignment
	{
		MiddleCenter = Drawing.Alignment.MiddleCenter, MiddleLeft = Drawing.Alignment.MiddleLeft, MiddleRight = Drawing.Alignment.MiddleRight,
		TopLeft = Drawing.Alignment.TopLeft, TopCenter = Drawing.Alignment.TopCenter, TopRight = Drawing.Alignment.TopRight,
		BottomLeft = Drawing.Alignment.BottomLeft, BottomCenter = Drawing.Alignment.BottomCenter, BottomRight = Drawing.Alignment.BottomRight
	}

	public enum FillDirection
	{
		Horizontal = Drawing.FillDirection.Horizontal, Vertical = Drawing.FillDirection.Vertical, LeftToRight = Drawing.FillDirection.LeftToRight,
		RightToLeft = Drawing.FillDirection.RightToLeft, ToTop = Drawing.FillDirection.ToTop, BottomToTop = Drawing.FillDirection.BottomToTop
	}

	public enum LeftRightAligment { Left, Right }

	public enum DateTimePickerFormat
	{
		Long = System.Windows.Forms.DateTimePickerFormat.Long, Short = System.Windows.Forms.DateTimePickerFormat.Short,
		Time = System.Windows.Forms.DateTimePickerFormat.Time, Custom = System.Windows.Forms.DateTimePickerFormat.Custom
	}

	public class GradientColor : Drawing.GradientColor
	{
		public GradientColor(Color startColor, Color middleColor1, Color middleColor2, Color endColor, int startOffset, int endOffset, FillDirection fillDirection)
			: base(startColor, middleColor1, middleColor2, endColor, startOffset, endOffset, (Drawing.FillDirection)fillDirection) { }
	}

	public class ImageButton : Control, ISupportInitialize
	{
		public enum ButtonType { Normal, Image, NoBorder }

		bool m_pressed;
		Point m_textLocation = new Point(-1, -1);

		public ImageButton()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			BorderColor = Color.Black;
			FocusedBorderColor = Color.Black;
			PressedBorderColor = Color.Black;
			FocusedBackColor = Color.Transparent;
			PressedBackColor = SystemColors.Highlight;
			PressedForeColor = Color.Transparent;
			BorderStyle = RenvarenBorderStyle.FixedSingle;
			ImageAlignment = Alignment.MiddleCenter;
			TextAlignment = Alignment.MiddleCenter;
		}

		public Image ImageDefault { get; set; }
		public Color BorderColor { get; set; }
		public Color FocusedBorderColor { get; set; }
		public Color PressedBorderColor { get; set; }
		public Color FocusedBackColor { get; set; }
		public Color PressedBackColor { get; set; }
		public Color PressedForeColor { get; set; }
		public RenvarenBorderStyle BorderStyle { get; set; }
		public int BorderCornerSize { get; set; }
		public GradientColor GradientColors { get; set; }
		public ButtonType ButtonStyle { get; set; }
		public Size VistaButtonInflate { get; set; }
		public Alignment ImageAlignment { get; set; }
		public Alignment TextAlignment { get; set; }
		/// <summary>Fixed position of the text; -1 on an axis = placed by TextAlignment.</summary>
		public Point TextLocation { get { return m_textLocation; } set { m_textLocation = value; Invalidate(); } }

		public void BeginInit() { }

		public void EndInit() { Invalidate(); }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_pressed = true;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			m_pressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			Invalidate();
			base.OnTextChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rc = new Rectangle(0, 0, Width - 1, Height - 1);
			bool rounded = BorderStyle == RenvarenBorderStyle.RoundRect || BorderStyle == RenvarenBorderStyle.Rounded;
			int radius = rounded ? Math.Max(BorderCornerSize, 1) * (BorderStyle == RenvarenBorderStyle.Rounded ? 3 : 1) : 0;
			Color back = m_pressed ? PressedBackColor : (Focused && FocusedBackColor.A != 0 ? FocusedBackColor : BackColor);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (GraphicsPath path = GraphicsEx.RoundedPath(rc, radius, rounded ? RoundedCornerStyles.All : RoundedCornerStyles.None))
			{
				if (ButtonStyle != ButtonType.Image)
				{
					if (!m_pressed && GradientColors != null && GradientColors.CanDraw)
					{
						Region clip = g.Clip;
						g.SetClip(path, CombineMode.Intersect);
						GradientColors.Draw(g, rc);
						g.Clip = clip;
					}
					else if (back.A != 0)
						using (SolidBrush brush = new SolidBrush(back))
							g.FillPath(brush, path);
				}
				Color border = m_pressed ? PressedBorderColor : (Focused ? FocusedBorderColor : BorderColor);
				if (ButtonStyle == ButtonType.Normal && BorderStyle != RenvarenBorderStyle.None && border.A != 0)
					using (Pen pen = new Pen(border))
						g.DrawPath(pen, path);
			}
			Rectangle inner = Rectangle.Inflate(ClientRectangle, -2, -2);
			if (ImageDefault != null)
			{
				Size size = ImageDefault.Size;
				Point pt = AlignIn(inner, size, (Drawing.Alignment)ImageAlignment);
				g.DrawImage(ImageDefault, new Rectangle(pt, size));
			}
			if (!string.IsNullOrEmpty(Text))
			{
				Color fore = m_pressed && PressedForeColor.A != 0 ? PressedForeColor : (Enabled ? ForeColor : SystemColors.GrayText);
				Rectangle textRect = inner;
				if (m_textLocation.X >= 0) { textRect.Width -= m_textLocation.X - textRect.X; textRect.X = m_textLocation.X; }
				if (m_textLocation.Y >= 0) { textRect.Height -= m_textLocation.Y - textRect.Y; textRect.Y = m_textLocation.Y; }
				using (SolidBrush brush = new SolidBrush(fore))
					GraphicsEx.DrawAlignedString(g, Text, Font, brush, textRect, (Drawing.Alignment)TextAlignment, DrawStringOptions.None);
			}
		}

		internal static Point AlignIn(Rectangle rc, Size size, Drawing.Alignment alignment)
		{
			int x = (alignment & Drawing.Alignment.Left) != 0 ? rc.X : (alignment & Drawing.Alignment.Right) != 0 ? rc.Right - size.Width : rc.X + (rc.Width - size.Width) / 2;
			int y = (alignment & Drawing.Alignment.Top) != 0 ? rc.Y : (alignment & Drawing.Alignment.Bottom) != 0 ? rc.Bottom - size.Height : rc.Y + (rc.Height - size.Height) / 2;
			return new Point(x, y);
		}
	}

	/// <summary>A date picker (the WinForms one) with the colour settings of the touch picker.</summary>
	public class TouchDateTimePicker : DateTimePicker
	{
		public new DateTimePickerFormat Format
		{
			get { return (DateTimePickerFormat)base.Format; }
			set { base.Format = (System.Windows.Forms.DateTimePickerFormat)value; }
		}

		public LeftRightAligment DropDownAlign
		{
			get { return base.DropDownAlign == LeftRightAlignment.Right ? LeftRightAligment.Right : LeftRightAligment.Left; }
			set { base.DropDownAlign = value == LeftRightAligment.Right ? LeftRightAlignment.Right : LeftRightAlignment.Left; }
		}

		public Color BackColorOfCalendar { get { return CalendarMonthBackground; } set { CalendarMonthBackground = value; } }
		public Color DropDownColor { get { return CalendarTitleBackColor; } set { CalendarTitleBackColor = value; } }
		public Color InvertedTextColor { get { return CalendarTitleForeColor; } set { CalendarTitleForeColor = value; } }
		public Color DefaultTextColor { get { return CalendarForeColor; } set { CalendarForeColor = value; } }
		public Color ActualItemForeColor { get { return CalendarTrailingForeColor; } set { CalendarTrailingForeColor = value; } }
		public Color CalendarColorWindowFrame { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public int DropDownButtonWidth { get; set; }
		public bool ShowFocus { get; set; }
		/// <summary>True: the picker may hold no date (check box).</summary>
		public bool ShowNone { get { return ShowCheckBox; } set { ShowCheckBox = value; } }
	}
}
