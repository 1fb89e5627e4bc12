/*
 * Defines the pieces of a custom message box. MenuItem is one selectable row: it holds text,
 * colors, an optional image and the result value it stands for. Its OnRender paints the
 * background, then the image and text with underlined access keys and a dashed frame for the
 * default result, then a disabled overlay. Element and TitleElement handle the title band, which
 * sizes itself from its measured text and draws an icon from a static image strip that LoadIcons
 * must fill first. Platform wraps native window calls for position, topmost state, the handheld
 * task bar and the input panel button. Several steps read the shared MessageBoxEx.Settings.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace Renvaren.Controls.MessageBox
{
/// <summary>
/// Color.Transparent in a color property and null in a gradient property both mean "use the value
/// from the render args".
/// </summary>
public class MenuItem
{
	#region Fields
	/// <summary>
	/// Unscaled inner padding in pixels. The render methods multiply it by DpiX/96, so 4 becomes 6
	/// at 144 dpi.
	/// </summary>
	const int MARGIN = 4;
	string m_text = String.Empty;

	#endregion

	#region Construction
	public MenuItem(string text, object result)
	{
		PrefixIndexes = new List<int>();
		Image = null;
		ImageAlign = HorizontalAlignment.Left;
		TextImageRelation = MessageBoxTextImageRelation.Overlay;
		Enabled = true;
		Multiline = false;
		ForeColor = Color.Transparent;
		BackColor = Color.Transparent;
		BackColorGradient = null;
		SelectedForeColor = Color.Transparent;
		SelectedBackColor = Color.Transparent;
		SelectedBackColorGradient = null;
		// Nothing in this class reads Height, so -1 is only an initial value for whoever lays out
		// the rows.
		Height = -1;

		Result = result;
		Text = text;
	}
	#endregion

	#region Properties
	public object Tag { get; set; }
	public Bitmap Image { get; set; }
	public HorizontalAlignment ImageAlign { get; set; }
	public MessageBoxTextImageRelation TextImageRelation { get; set; }
	public bool Enabled { get; set; }
	public string Text
	{
		// Never returns null, so the measuring and drawing code can use Text without a null check.
		get { return m_text ?? String.Empty; }
		set
		{
			// The NoPrefix setting is read when the text is assigned. Changing it later does not
			// re-parse text that was already set.
			if (MessageBoxEx.Settings.NoPrefix)
				m_text = value;
			else
				m_text = SetPrefix(value);
		}
	}
	public bool Multiline { get; set; }
	public Color ForeColor { get; set; }
	public Color BackColor { get; set; }
	public Renvaren.Drawing.GradientColor BackColorGradient { get; set; }
	public Color SelectedForeColor { get; set; }
	public Color SelectedBackColor { get; set; }
	public Renvaren.Drawing.GradientColor SelectedBackColorGradient { get; set; }
	public int Height { get; set; }
	public object Result { get; private set; }
	public List<int> PrefixIndexes { get; private set; }

	#endregion

	#region Methods
	/// <summary>
	/// Text goes through the same prefix parsing as in the constructor. Result is otherwise
	/// read-only from outside.
	/// </summary>
	public void Set(string text, object result)
	{
		Text = text;
		Result = result;
	}
	
	/// <summary>
	/// Removes every '&amp;' and records where each underlined character now sits. "&amp;File"
	/// gives "File" with indexes [0]. In "A&amp;&amp;B" the first '&amp;' is removed and the second
	/// is skipped as a literal, giving "A&amp;B" with no index. A trailing '&amp;' in "Save&amp;"
	/// is removed, and the loop stops because nothing follows it.
	/// </summary>
	string SetPrefix(string text)
	{
		int index = 0;
		PrefixIndexes.Clear();
		while (text != null && (index = text.IndexOf('&',index)) != -1)
		{
			text = text.Remove(index, 1);
			if (index >= text.Length)
				break;
			if (text.Substring(index, 1) != "&")
				PrefixIndexes.Add(index++);
			else
				index++;
		}
		return text;
	}

	public virtual void OnRender(MenuItemRenderArgs e)
	{
		// render background
		OnRenderBackground(e);

		// render content
		OnRenderContent(e);

		// render disabled state
		if (!Enabled)
			OnRenderDisabled(e);
	}
	
	/// <summary>
	/// Chooses the item color, then the args color, for both the normal and the selected state.
	/// Corners are rounded by position: the first item has rounded top corners when there is no
	/// title, and the last item has rounded bottom corners.
	/// </summary>
	protected virtual void OnRenderBackground(MenuItemRenderArgs e)
	{
		Color backColor = BackColor == Color.Transparent ? e.BackColor : BackColor;
		// The selected fill comes from SelectedBackColor, then the args, and only then falls back
		// to the foreground color.
		Color foreColor = SelectedBackColor == Color.Transparent ? e.SelectedBackColor : SelectedBackColor;
		if (foreColor == Color.Transparent)
			foreColor = ForeColor == Color.Transparent ? e.ForeColor : ForeColor;

		Renvaren.Drawing.GradientColor backGradient = BackColorGradient == null ? e.BackColorGradient : BackColorGradient;
		Renvaren.Drawing.GradientColor foreGradient = SelectedBackColorGradient == null ? e.SelectedBackColorGradient : SelectedBackColorGradient;

		int itemIndex = e.ItemIndex;
		// This is the index of the last item, so "itemIndex == itemCount" tests for the bottom
		// row.
		int itemCount = e.ItemsCount - 1;
		float scale = e.Graphics.DpiX / 96f;

		Renvaren.Drawing.GradientColor currColor = e.Selected ? foreGradient : backGradient;
		if (currColor != null && currColor.CanDraw)
		{
			// The gradient is clipped to the rounded shape intersected with the existing clip, and
			// the saved clip is restored afterwards. Without that restore, later drawing would
			// stay confined to this item.
			using (Region saveRegion = e.Graphics.Clip)
			{
				Renvaren.Drawing.RoundedCornerStyles rs = Renvaren.Drawing.RoundedCornerStyles.None;

				if (itemIndex == 0 && !e.HasTitle)
					rs |= Renvaren.Drawing.RoundedCornerStyles.TopLeft | Renvaren.Drawing.RoundedCornerStyles.TopRight;
				if (itemIndex == itemCount)
					rs |= Renvaren.Drawing.RoundedCornerStyles.BottomLeft | Renvaren.Drawing.RoundedCornerStyles.BottomRight;

				using (Region region = Drawing.GraphicsEx.RoundedRegion(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height, (int)(scale * 2), rs))
				{
					region.Intersect(saveRegion);
					e.Graphics.Clip = region;
					currColor.Draw(e.Graphics, e.Bounds);
				}
				e.Graphics.Clip = saveRegion;
			}
		}
		else
		{
			using (Brush brush = new SolidBrush(e.Selected ? foreColor : backColor))
			{
				// A single item with no title is both first and last, so all four corners are
				// rounded. At 96 dpi the radius is 5 pixels.
				if (itemIndex == itemCount && itemIndex == 0 && !e.HasTitle)
				{
					Renvaren.CoreDraw.ExtendDraw.FillRoundedRectangle(e.Graphics, brush, e.Bounds, (int)(scale * 5), (int)Renvaren.CoreDraw.RoundedCornerStyles.All);
				}
				else if (itemIndex == 0 && !e.HasTitle)
				{
					Renvaren.CoreDraw.ExtendDraw.FillRoundedRectangle(e.Graphics, brush, e.Bounds, (int)(scale * 5), (int)(Renvaren.CoreDraw.RoundedCornerStyles.TopLeft | Renvaren.CoreDraw.RoundedCornerStyles.TopRight));
				}
				else if (itemIndex == itemCount)
				{
					Renvaren.CoreDraw.ExtendDraw.FillRoundedRectangle(e.Graphics, brush, e.Bounds, (int)(scale * 5), (int)(Renvaren.CoreDraw.RoundedCornerStyles.BottomLeft | Renvaren.CoreDraw.RoundedCornerStyles.BottomRight));
				}
				else
				{
					e.Graphics.FillRectangle(brush, e.Bounds);
				}
			}
		}
	}

	/// <summary>
	/// Lays out the image and text with GetImageTextBounds, draws them, then underlines prefix
	/// characters by drawing each one again with an underlined font at its measured position.
	/// </summary>
	protected virtual void OnRenderContent(MenuItemRenderArgs e)
	{
		float scale = e.Graphics.DpiX / 96f;
		Color foreColor = ForeColor == Color.Transparent ? e.ForeColor : ForeColor;
		Color selectedColor = SelectedForeColor == Color.Transparent ? e.SelectedForeColor : SelectedForeColor;
		if (selectedColor == Color.Transparent)
			selectedColor = BackColor == Color.Transparent ? e.BackColor : BackColor;

		int margin = (int)(MARGIN * scale);

		// Calculate bounds for image and text
		Rectangle rectText = e.Bounds;
		rectText.Inflate(-margin, 0);
		Size textSize = rectText.Size;
		Size imageSize = (Image == null) ? Size.Empty : Image.Size;
		if (TextImageRelation != MessageBoxTextImageRelation.Overlay)
		{
			// With Overlay the text may use the whole row. Otherwise it is measured in the width
			// left after the image, so the image can be placed beside the text.
			textSize = Renvaren.CoreDraw.ExtendDraw.MeasureString(e.Graphics, Text, e.Font, rectText.Width - imageSize.Width, Multiline);
		}
		
		Rectangle rectTextBounds;
		Rectangle rectImageBounds;
		GetImageTextBounds(rectText, margin, imageSize, textSize, e.TextAlign, ImageAlign, out rectTextBounds, out rectImageBounds);

		// Draw icon
		if (Image != null)
		{
			int offsetY = (rectImageBounds.Height - Image.Height) / 2;
			int offsetX = rectImageBounds.Left;
			// Left keeps the image at the left edge of its box. Right shifts it by all the free
			// width and Center by half. For example, a 40-pixel box and a 16-pixel image give a
			// shift of 24, or 12 when centered.
			if(ImageAlign != HorizontalAlignment.Left)
			{
				int imageWidthOffset = rectImageBounds.Width - Image.Width;
				if(ImageAlign == HorizontalAlignment.Center)
				{
					imageWidthOffset = imageWidthOffset / 2;
				}
				offsetX += imageWidthOffset;
			}

			// The image's top-left pixel color is passed as the last argument.
			Renvaren.CoreDraw.ExtendDraw.DrawImage(e.Graphics, Image, offsetX, rectImageBounds.Top + offsetY, Image.GetPixel(0, 0));
		}

		// Draw text
		StringFormat textFormat = new StringFormat();
		textFormat.Alignment = e.TextAlign == HorizontalAlignment.Center ? StringAlignment.Center : (e.TextAlign == HorizontalAlignment.Left ? StringAlignment.Near : StringAlignment.Far);
		// Multiline text is centered vertically by shrinking its rectangle to the measured height.
		// Single-line text is centered with LineAlignment instead.
		if (Multiline)
		{
			Size stringSize = Renvaren.CoreDraw.ExtendDraw.MeasureString(e.Graphics, Text, e.Font, rectTextBounds.Width, true);
			if (stringSize.Height < rectTextBounds.Height)
			{
				rectTextBounds.Y += (rectTextBounds.Height - stringSize.Height) / 2;
				rectTextBounds.Height = stringSize.Height;
			}
		}
		else
			textFormat.LineAlignment = StringAlignment.Center;

		using (Brush brush = new SolidBrush(e.Selected ? selectedColor : foreColor))
		{
			e.Graphics.DrawString(Text, e.Font, brush, rectTextBounds, textFormat);

			if (!MessageBoxEx.Settings.NoPrefix && PrefixIndexes.Count != 0)
			{
				// Multiline text is split into lines so that each prefix can be found in its own
				// line and measured against that line's width.
				Font underFont = new Font(e.Font.Name, e.Font.Size, e.Font.Style | FontStyle.Underline);
				string[] strs = new string[] { Text };
				if (Multiline)
					strs = Text.Replace("\r", "").Split('\n');
				int iPrefix = 0;
				int numOfTextChars = 0;
				int numOfPrefixChars = 0;
				for (int i = 0; i < strs.Length; i++)
				{
					Size fullSize = Renvaren.CoreDraw.ExtendDraw.MeasureString(e.Graphics, strs[i], e.Font, rectTextBounds.Width, true);
					int fullWidth = fullSize.Width;
					numOfTextChars += strs[i].Length;

					// iPrefix carries over between lines, so each prefix is handled once, on the
					// line that contains it.
					for (; iPrefix < PrefixIndexes.Count; iPrefix++)
					{
						int index = PrefixIndexes[iPrefix];
						int pStart = 0;
						int pLen = index;
						// Converts the index in Text into an index in the lines joined without
						// break characters. Each '\r' or '\n' before it subtracts one. With
						// "Ab\r\nCd" and a prefix at 4, the index becomes 2.
						while (pStart >= 0 && pLen > 0)
						{
							pStart = Text.IndexOfAny(new char[] { '\r', '\n' }, pStart, pLen);
							if (pStart >= 0)
							{
								pStart++;
								index--;
								pLen = PrefixIndexes[iPrefix] - pStart;
							}
						}
						// numOfTextChars is the total length of the lines so far. A prefix beyond
						// it belongs to a later line, so the loop moves to the next line and the
						// index is worked out again there.
						if (numOfTextChars <= index)
							break;
						// numOfPrefixChars is the length of the earlier lines, so subtracting it
						// gives the position within this line. In the example above, line "Cd"
						// gives an empty prefix and the character "C".
						string strBefore = strs[i].Substring(0, index - numOfPrefixChars);
						string strChar = strs[i].Substring(index - numOfPrefixChars, 1);
						Size beforeSize = Renvaren.CoreDraw.ExtendDraw.MeasureString(e.Graphics, strBefore, e.Font, rectTextBounds.Width, true);
						int beforeWidth = beforeSize.Width;
						Rectangle charBounds = rectTextBounds;
						if (e.TextAlign == HorizontalAlignment.Left)
							charBounds.X = rectTextBounds.X + beforeWidth;
						if (e.TextAlign == HorizontalAlignment.Center)
							charBounds.X = (charBounds.Width - fullWidth) / 2 + rectTextBounds.X + beforeWidth;
						if (e.TextAlign == HorizontalAlignment.Right)
							charBounds.X = rectTextBounds.X + charBounds.Width - fullWidth + beforeWidth;
						Size charSize = Renvaren.CoreDraw.ExtendDraw.MeasureString(e.Graphics, strChar, e.Font, rectTextBounds.Width, true);
						charBounds.Width = charSize.Width;
						if (i != 0)
						{
							// Lines are assumed to have equal heights, so line i is placed i times
							// the rectangle height divided by the line count.
							charBounds.Y += i * (charBounds.Height / strs.Length);
						}
						e.Graphics.DrawString(strChar, underFont, brush, charBounds, textFormat);
					}
					numOfPrefixChars += strs[i].Length;
				}
			}
		}

		// Draw a dashed frame if this item is the one that would be triggered by the default action
		if (MessageBoxEx.Settings.AutoDefaultButton)
		{
			// The frame marks the item whose Result equals the default result. Two null values
			// also count as a match.
			if (e.DefaultResult == null && Result == null || e.DefaultResult != null && e.DefaultResult.Equals(Result))
			{
				using (Pen p = new Pen(e.Selected ? selectedColor : foreColor, 1))
				{
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					Rectangle rect = e.Bounds;
					// The rectangle is shrunk by one pixel so the 1-pixel pen stays inside the
					// bounds. Items after the first also start one pixel lower, so the frame stays
					// clear of the row above.
					rect.Width -= 1;
					rect.Height -= 1;
					if (e.ItemIndex > 0)
					{
						rect.Y += 1;
						rect.Height -= 1;
					}
					rect.Inflate((int)(scale * -MARGIN), (int)(scale * -MARGIN));
					e.Graphics.DrawRectangle(p, rect);
				}
			}
		}
	}

	protected virtual void OnRenderDisabled(MenuItemRenderArgs e)
	{
		Rectangle r = e.Bounds;
		// Blends a fixed translucent color over the whole item after everything else is drawn,
		// fading its contents.
		Renvaren.CoreDraw.ExtendDraw.BlendRect(e.Graphics, r, Color.FromArgb(unchecked((int)0x80ffffff)));
	}
	#endregion

	internal event EventHandler Invalidated;

	/// <summary>
	/// Raises Invalidated synchronously. Nothing happens if no handler is attached.
	/// </summary>
	public void Invalidate()
	{
		if (Invalidated != null)
			Invalidated(this, EventArgs.Empty);
	}

	/// <summary>
	/// Splits the padded row into an image box and a text box, using the measured text width and
	/// the alignments. The image is later placed inside its box by ImageAlign. With Overlay, both
	/// boxes are the whole row.
	/// </summary>
	private void GetImageTextBounds(Rectangle bounds, int marginWidth, Size imageSize, Size textSize, HorizontalAlignment textAlign, HorizontalAlignment imageAlign, out Rectangle textBounds, out Rectangle imageBounds)
	{
		int offset = 0;
		textBounds = bounds;
		imageBounds = bounds;

		switch (TextImageRelation)
		{
			case MessageBoxTextImageRelation.ImageBeforeText:
				// Example: a row at X 4 and width 200, with a 16-pixel image and a margin of 4,
				// gives an offset of 20, so the text box is at X 24 with width 180.
				offset = imageSize.Width + marginWidth;
				textBounds.X += offset;
				textBounds.Width -= offset;
				switch (textAlign)
				{
					case HorizontalAlignment.Left:
						imageBounds.Width = imageSize.Width;
						break;
					case HorizontalAlignment.Center:
						// The box reaches up to where centered text starts. In the example,
						// 100-pixel text gives 16 + (180 - 100) / 2 = 56, so a right-aligned image
						// sits just before the text.
						imageBounds.Width = imageSize.Width + (textBounds.Width - textSize.Width) / 2;
						break;
					case HorizontalAlignment.Right:
						imageBounds.Width -= (textSize.Width + marginWidth);
						break;
				}
				// If the text is wider than the space, the computed width can go negative, so it
				// falls back to the image width.
				if (imageBounds.Width < 0)
					imageBounds.Width = imageSize.Width;
				break;
			case MessageBoxTextImageRelation.TextBeforeImage:
				textBounds.Width -= (imageSize.Width + marginWidth);
				switch (textAlign)
				{
					case HorizontalAlignment.Left:
						// The image box starts just after the text. For right-aligned text it
						// starts where an image flush with the right edge would begin.
						offset = textSize.Width + marginWidth;
						break;
					case HorizontalAlignment.Center:
						offset = marginWidth + textSize.Width + (textBounds.Width - textSize.Width) / 2;
						break;
					case HorizontalAlignment.Right:
						offset = imageBounds.Width - imageSize.Width;
						break;
				}
				// Keeps the image box at least as wide as the image, pulling it back from the
				// right edge when needed.
				if (imageBounds.Width - offset < imageSize.Width)
					offset = imageBounds.Width - imageSize.Width;
				imageBounds.X += offset;
				imageBounds.Width -= offset;
				break;
			case MessageBoxTextImageRelation.Overlay:
				break;
		}
	}
}

	#region Elements
	/// <summary>
	/// Base for the box parts. It holds bounds, the fonts and colors taken from the settings at
	/// construction, and the parent control that is repainted on Invalidate.
	/// </summary>
	public class Element
	{
		#region Fields
		protected float m_scale;
		/// <summary>
		/// The default bounds are 100 by 100 until the owner assigns real ones.
		/// </summary>
		private Rectangle m_bounds = new Rectangle(0, 0, 100, 100);
		protected Graphics m_graphics;
		protected Control m_parent;

		#endregion

		#region Construction
		public Element(Control parent, float scale, Graphics g)
		{
			m_graphics = g;
			m_parent = parent;
			m_scale = scale;

			ForeColor = MessageBoxEx.Settings.Foreground;
			BackColor = MessageBoxEx.Settings.Background;
			BackColorGradient = MessageBoxEx.Settings.BackgroundGradient;

			Font = new Font("Tahoma", 10, FontStyle.Regular);
		}
		#endregion

		#region Properties
		public Font Font { get; set; }
		public HorizontalAlignment TextAlign { get; set; }
		public Rectangle Bounds
		{
			get { return m_bounds; }
			set { m_bounds = value; }
		}
		public int Left
		{
			get { return m_bounds.X; }
			set { m_bounds.X = value; }
		}

		public int Top
		{
			get { return m_bounds.Y; }
			set { m_bounds.Y = value; }
		}

		public int Width
		{
			get { return m_bounds.Width; }
			set { m_bounds.Width = value; }
		}
	
		public int Height
		{
			get { return m_bounds.Height; }
			set { m_bounds.Height = value; }
		}
		public int Right
		{
			get { return m_bounds.Right; }
		}

		public int Bottom
		{
			get { return m_bounds.Bottom; }
		}

		public Point Location
		{
			get { return m_bounds.Location; }
		}

		public virtual Color ForeColor { get; set; }
		public virtual Color BackColor { get; set; }
		public virtual Renvaren.Drawing.GradientColor BackColorGradient { get; set; }
		#endregion

		#region Methods
		/// <summary>
		/// Called from another thread, it posts itself to the parent's UI thread and waits in
		/// EndInvoke until the repaint is done. On the UI thread it invalidates only this element's
		/// bounds and forces an immediate paint. If the parent was already disposed, the exception
		/// is ignored, so a late call does nothing.
		/// </summary>
		public void Invalidate()
		{
			try
			{
				if (m_parent.InvokeRequired)
				{
					System.IAsyncResult resultId = null;
					lock (m_parent)
						resultId = m_parent.BeginInvoke(new ThreadStart(this.Invalidate));

					if (resultId != null)
						m_parent.EndInvoke(resultId);
				}
				else
				{
					m_parent.Invalidate(this.Bounds);
					m_parent.Update();
				}
			}
			catch (ObjectDisposedException)
			{
			}
		}

		public virtual void OnResize()
		{
		}
		#endregion
	}

	
	public class TitleElement : Element
	{
		#region Construction
		public TitleElement(Control parent, float scale, Graphics g) : base(parent, scale, g)
		{
		}
		/// <summary>
		/// Pixels of exactly the key color in the icon strip are drawn transparent.
		/// </summary>
		static TitleElement()
		{
			m_iconsAttr = new ImageAttributes();
			m_iconsAttr.SetColorKey(Color.FromArgb(255, 0, 255), Color.FromArgb(255, 0, 255));
		}

		#endregion

		#region Properties
		public string Text { get; set; }
		public MessageBoxIconStyle IconStyle { get; set; }
		public System.Windows.Forms.MessageBoxIcon Icon { get; set; }
		#endregion

		#region Implementation
		/// <summary>
		/// Returns the unscaled horizontal padding for one side. Without an icon it is 20 for
		/// centered text and 4 otherwise. Centered text with an icon gets 36 on both sides.
		/// Otherwise the icon side gets 36 and the other side 4.
		/// </summary>
		private int GetMargin(HorizontalAlignment margin)
		{
			const int ICON_MARGIN = 36;
			const int DEFAULT_MARGIN = 4;

			if (MessageBoxIconStyle.Default == IconStyle)
				return TextAlign == HorizontalAlignment.Center ? 20 : DEFAULT_MARGIN;

			if (TextAlign == HorizontalAlignment.Center)
				return ICON_MARGIN;

			if (margin == HorizontalAlignment.Left)
				return MessageBoxIconStyle.Left == IconStyle ? ICON_MARGIN : DEFAULT_MARGIN;

			return MessageBoxIconStyle.Left == IconStyle ? DEFAULT_MARGIN : ICON_MARGIN;
		}

		private Rectangle GetTextBounds(Graphics g)
		{
			Rectangle rctText = Bounds;
			int left = GetMargin(HorizontalAlignment.Left);
			int right = GetMargin(HorizontalAlignment.Right);
			rctText.X += (int)(left * m_scale);
			rctText.Width -= (int)((left + right) * m_scale);

			// Multiline text is centered vertically by shrinking the rectangle to the measured
			// text height. Single-line text is centered later by alignment.
			if (m_bMultiLine)
			{
				Size sizeText = Renvaren.Drawing.GraphicsEx.MeasureString(g, Text, Font, rctText.Width);
				int nTextHeight = sizeText.Height;
				if (nTextHeight < rctText.Height)
				{
					rctText.Y += (rctText.Height - nTextHeight) / 2;
					rctText.Height = nTextHeight;
				}
			}

			return rctText;
		}

		/// <summary>
		/// Sets Height from the text measured in the width between the scaled margins, plus 4
		/// scaled pixels. An empty title keeps its current height. Every title is at least 27
		/// scaled pixels high. With an icon it is also at least 68 * DpiY / 192, which is 34 at 96
		/// dpi, so the icon fits.
		/// </summary>
		public override void OnResize()
		{
			using (Graphics g = m_parent.CreateGraphics())
			{
				if (!string.IsNullOrEmpty(Text))
				{
					int nAreaWidth = (int)(Width - (GetMargin(HorizontalAlignment.Left) + GetMargin(HorizontalAlignment.Right)) * m_scale);
					Size sizeArea = Renvaren.Drawing.GraphicsEx.MeasureString(g, Text, Font, nAreaWidth);
					int heightNeeded = (int)(sizeArea.Height + MARGIN * m_scale);
					if (m_bMultiLine && MessageBoxEx.Settings.MultilineSpace)
						heightNeeded += (int)(50 * m_scale);

					Height = heightNeeded;
				}

				if (Height < (int)(27 * m_scale))
					Height = (int)(27 * m_scale);

				if (MessageBoxIconStyle.Default != IconStyle)
				{
					int minHeight = (int)(68 * g.DpiY / 192);
					if (Height < minHeight)
						Height = minHeight;
				}
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// The multiline flag must be set before OnResize runs, because both measurement and the
		/// extra-space rule depend on it.
		/// </summary>
		public void SetText(string text, bool bMultiLine)
		{
			Text = text;
			m_bMultiLine = bMultiLine;
			OnResize();
		}

		public void Render(Graphics g, Point offset)
		{
			Rectangle rctArea = Bounds;
			rctArea.X += offset.X;
			rctArea.Y += offset.Y;

			// ForeColor fills the whole band first. BackColor, or the gradient, then fills it
			// inset by one scaled pixel, so ForeColor shows as a thin border and is also the text
			// color.
			using (Brush border = new SolidBrush(ForeColor))
			{
				using (Region saveRegion = g.Clip)
				{
					Rectangle rctRealArea = rctArea;
					Renvaren.CoreDraw.ExtendDraw.FillRoundedRectangle(g, border, rctRealArea, (int)(m_scale * 5), (int)Renvaren.CoreDraw.RoundedCornerStyles.TopLeft | (int)Renvaren.CoreDraw.RoundedCornerStyles.TopRight);

					rctRealArea.Inflate((int)(-m_scale), (int)(-m_scale));

					if (BackColorGradient != null && BackColorGradient.CanDraw)
					{
						using (Region region = Drawing.GraphicsEx.RoundedRegion(rctRealArea.X, rctRealArea.Y, rctRealArea.Width, rctRealArea.Height, (int)(m_scale * 2), Drawing.RoundedCornerStyles.TopLeft | Drawing.RoundedCornerStyles.TopRight))
						{
							region.Intersect(saveRegion);
							g.Clip = region;
							BackColorGradient.Draw(g, rctRealArea);
						}
						g.Clip = saveRegion;
					}
					else
					{
						using (Brush fill = new SolidBrush(BackColor))
						{
							Renvaren.CoreDraw.ExtendDraw.FillRoundedRectangle(g, fill, rctRealArea, (int)(m_scale * 5), (int)(CoreDraw.RoundedCornerStyles.TopLeft | CoreDraw.RoundedCornerStyles.TopRight));
						}
					}

					DrawIcon(g, rctArea);

					Rectangle rctTextArea = GetTextBounds(g);
					rctTextArea.X += offset.X;
					rctTextArea.Y += offset.Y;

					// Text is clipped to its own area, and the saved clip is put back after
					// drawing.
					g.Clip = new Region(rctTextArea);

					Drawing.Alignment align = Drawing.Alignment.TopCenter;
					// Single-line text is widened to its measured width so it is not wrapped or
					// cut, and it is centered vertically. Multiline text starts from the top.
					if (!m_bMultiLine)
					{
						SizeF sz = g.MeasureString(Text, Font);
						if (rctTextArea.Width <= sz.Width)
							rctTextArea.Width = (int)sz.Width;
						align = Drawing.Alignment.MiddleCenter;
					}

					align |= (TextAlign == HorizontalAlignment.Center) ? Drawing.Alignment.TopCenter : ((TextAlign == HorizontalAlignment.Right) ? Drawing.Alignment.TopRight : Drawing.Alignment.TopLeft);
					Renvaren.Drawing.GraphicsEx.DrawAlignedString(g, Text, Font, border, rctTextArea, align, Drawing.DrawStringOptions.None);
					g.Clip = saveRegion;
				}
			}
		}

		void DrawIcon(Graphics g, Rectangle rc)
		{
			// Draws nothing without an icon style, without an icon, or before LoadIcons has found
			// the strip.
			if (MessageBoxIconStyle.Default != IconStyle && MessageBoxIcon.None != Icon && null != m_icons && null != m_iconsAttr)
			{
				try
				{
					int iconIndex = -1;
					// The strip holds 64-pixel cells in the order error, question, warning,
					// information. The enum names that share these values map to the same cells.
					switch (Icon)
					{
						case MessageBoxIcon.Error:
							iconIndex = 0;
							break;
						case MessageBoxIcon.Question:
							iconIndex = 1;
							break;
						case MessageBoxIcon.Warning:
							iconIndex = 2;
							break;
						case MessageBoxIcon.Information:
							iconIndex = 3;
							break;
					}

					if (0 <= iconIndex)
					{
						int xOffset = iconIndex * 64;
						int yOffset = 0;

						// A 64-pixel cell is drawn at 64 * dpi / 192, which is 32 pixels at 96
						// dpi. It is centered vertically, two scaled pixels in from the left or
						// right edge depending on IconStyle.
						int width = (int)(64 * g.DpiX / 192);
						int height = (int)(64 * g.DpiY / 192);

						Rectangle destRect = new Rectangle(IconStyle == MessageBoxIconStyle.Left ? rc.X + (int)(2 * m_scale) : (rc.Right - width - (int)(2 * m_scale)), rc.Top + (rc.Height - height) / 2, width, height);
						g.DrawImage(m_icons, destRect, xOffset, yOffset, 64, 64, GraphicsUnit.Pixel, m_iconsAttr);					
					}
				}
				catch (Exception e) { throw e; }
			}
		}

		#endregion

		#region Fields
		const int MARGIN = 4;
		bool m_bMultiLine;
		private static Image m_icons;
		private static ImageAttributes m_iconsAttr;
		#endregion //Fields

		#region Methods
		/// <summary>
		/// Loads the icon strip once from the assembly's embedded resource. If the resource is
		/// missing, m_icons stays null, and a later call tries again.
		/// </summary>
		internal static void LoadIcons()
		{
			if (null == m_icons)
			{
				System.IO.Stream stream = typeof(TitleElement).Assembly.GetManifestResourceStream("Renvaren.Controls.MessageBox.icons.bmp");
				if (null != stream)
					m_icons = new Bitmap(stream);
			}
		}	
		#endregion //Methods
	}

	#endregion

	/// <summary>
	/// Chooses the CE library or the desktop library at each call by checking the OS platform. The
	/// task-bar and input-panel helpers call the handheld libraries directly.
	/// </summary>
	static class Platform
	{
		#region Fields
		[StructLayout(LayoutKind.Sequential)]
		private struct RECT
		{
			public int left, top, right, bottom;
			public Rectangle ToRectangle()
			{
				// Converts edge coordinates to a Rectangle. For example, left 0 and right 240 give
				// a width of 240.
				return new Rectangle(left, top, right - left, bottom - top);
			}
		}

		static bool m_isPocketPC = false;

		const uint SPI_GETPLATFORMTYPE = 0x0101;

		const uint SWP_NOSIZE = 1;
		const uint SWP_NOMOVE = 2;
		const uint SWP_NOACTIVATE = 0x0010;
		const uint SWP_NOZORDER = 4;

		const uint WS_EX_TOPMOST = 8;
		const int GWL_EXSTYLE = -20;

		const uint SHFS_SHOWSIPBUTTON = 0x0004;
		const uint SHFS_HIDESIPBUTTON = 0x0008;

		static IntPtr HWND_TOP = new IntPtr(0);
		static IntPtr HWND_TOPMOST = new IntPtr(-1);
		static IntPtr HWND_NOTOPMOST = new IntPtr(-2);
		static IntPtr HWND_BOTTOM = new IntPtr(1);
		#endregion

		#region Construction
		/// <summary>
		/// The platform check runs once. Off CE, IsPocketPC is always false.
		/// </summary>
		static Platform()
		{
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
				m_isPocketPC = GetPocketPC();
			else
				m_isPocketPC = false;
		}
		#endregion

		#region Properties
		internal static bool IsPocketPC
		{
			get { return m_isPocketPC; }
		}

		#endregion
		#region Methods
		static bool GetPocketPC()
		{
			StringBuilder pocketPC = new StringBuilder(50);
			SystemParametersInfo4Strings(SPI_GETPLATFORMTYPE, (uint)pocketPC.Capacity, pocketPC, 0);
			// Compares the platform type string without regard to case.
			return string.Compare(pocketPC.ToString(), "PocketPC", true) == 0;
		}

		#region DllImport
		[DllImport("coredll.dll", EntryPoint = "SystemParametersInfoW", CharSet = CharSet.Unicode)]
		private static extern int SystemParametersInfo4Strings(uint uiAction, uint uiParam, StringBuilder pvParam, uint fWinIni);

		[DllImport("coredll.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Unicode)]
		private static extern bool SetWindowPos_CE(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		[DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Unicode)]
		private static extern bool SetWindowPos_DSK(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		[DllImport("coredll.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Unicode)]
		private static extern uint GetWindowLong_CE(IntPtr hWnd, int nIndex);
		[DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Unicode)]
		private static extern uint GetWindowLong_DSK(IntPtr hWnd, int nIndex);

		[DllImport("coredll.dll")]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("coredll.dll")]
		private static extern int MoveWindow(IntPtr hwnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

		[DllImport("coredll.dll")]
		private static extern int GetWindowRect(IntPtr hWnd, ref RECT lpRect);

		[DllImport("aygshell.dll")]
		static extern uint SHFullScreen(IntPtr hwndRequester, uint dwState);
		#endregion

		private static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
		{
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
				return SetWindowPos_CE(hWnd, hWndInsertAfter, X, Y, cx, cy, uFlags);
			else
				return SetWindowPos_DSK(hWnd, hWndInsertAfter, X, Y, cx, cy, uFlags);
		}

		private static uint GetWindowLong(IntPtr hWnd, int nIndex)
		{
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
				return GetWindowLong_CE(hWnd, nIndex);
			else
				return GetWindowLong_DSK(hWnd, nIndex);
		}

		internal static bool SetBounds(IntPtr hWnd, Rectangle r)
		{
			// The zero handle is ignored because the flags keep the current Z-order and do not
			// activate the window.
			return SetWindowPos(hWnd, IntPtr.Zero, r.X, r.Y, r.Width, r.Height, SWP_NOZORDER | SWP_NOACTIVATE);
		}

		internal static bool GetTopMost(IntPtr hWnd)
		{
			uint exStyle = GetWindowLong(hWnd, GWL_EXSTYLE);
			// Reads the extended style bits and tests only the topmost flag.
			return (exStyle & WS_EX_TOPMOST) == WS_EX_TOPMOST;
		}

		internal static bool SetTopMost(IntPtr hWnd, bool topMost)
		{
			// The flags keep position and size, so only the topmost state changes.
			return SetWindowPos(hWnd, topMost ? HWND_TOPMOST : HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);
		}

		internal static void ShowTaskBar(Rectangle bounds)
		{
			// find taskbar
			IntPtr h = FindWindow("HHTaskBar", "");
			if (h != IntPtr.Zero)
			{
				// Puts the task bar back at the saved position and height, stretched to the full
				// primary-screen width. Pass it the rectangle returned by HideTaskBar.
				MoveWindow(h, bounds.X, bounds.Y, Screen.PrimaryScreen.Bounds.Width, bounds.Height, false);
			}
		}

		internal static Rectangle HideTaskBar()
		{
			Rectangle res = Rectangle.Empty;

			// find taskbar
			IntPtr h = FindWindow("HHTaskBar", "");
			if (h != IntPtr.Zero)
			{
				// hide taskbar
				RECT rc = new RECT();
				GetWindowRect(h, ref rc);
				res = rc.ToRectangle();
 
				// Moves the task bar to the bottom edge of the primary screen, out of sight. The
				// old rectangle is returned so ShowTaskBar can restore it. It is Rectangle.Empty
				// if no task bar was found.
				MoveWindow(h, res.X, Screen.PrimaryScreen.Bounds.Bottom, res.Width, res.Height, false);
			}
			return res;
		}

		internal static bool SendBackTaskBar()
		{
			IntPtr h = FindWindow("HHTaskBar", "");
			if (h != IntPtr.Zero)
				return SetWindowPos(h, HWND_BOTTOM, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOACTIVATE | SWP_NOMOVE);

			// False also means the task bar window was not found.
			return false;
		}

		internal static uint ShowSip(IntPtr hwnd, bool visible)
		{
			// Off Pocket PC the native call is skipped and 0 is returned.
			if (IsPocketPC)
				return SHFullScreen(hwnd, visible ? SHFS_SHOWSIPBUTTON : SHFS_HIDESIPBUTTON);
			return 0;
		}
		#endregion
	}
}
