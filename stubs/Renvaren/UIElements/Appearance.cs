// Stand-in for the missing appearance types of the Renvaren UI toolkit: UIBrush (background, border,
// gradient, image of one element state), UIText (font and fore colour), UIAppearance/UIElementAppearance
// (the brushes and texts of the Normal/Pressed/Disabled/Focused states), DrawObjects (what an element paints
// with in its current state), UIImageBrush, UIRoundedBrush and ImageBrushProperties.
using System;
using System.ComponentModel;
using System.Drawing;
using Renvaren.Drawing;
using Renvaren.UIElements.Controls;
using Renvaren.UIElements.Internals;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	/// <summary>Background, border, gradient and image of one element state.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class UIBrush : UIBrushBase
	{
		private Color m_backColor = Color.Empty;
		private Color m_borderColor = Color.Empty;
		private ImageLayout m_imageLayout = ImageLayout.Stretch;
		private ImageBrushProperties m_imageProps = ImageBrushProperties.Empty;
		private Image m_image;
		internal bool DisableBorderScale;

		public UIBrush() { }
		public UIBrush(Color backColor) { BackColor = backColor; }
		public UIBrush(int borderThickness) { BorderThickness = borderThickness; }
		public UIBrush(GradientColor gradient) { Gradient = gradient; }
		public UIBrush(UIReader reader) { ReadXml(reader); }

		public Color BackColor
		{
			get { return m_backColor; }
			set { m_backColor = value; SetBackBrush(value); SetDelegates(); OnPropertyChanged(BrushProperty.General); }
		}

		public Color BorderColor
		{
			get { return m_borderColor; }
			set { m_borderColor = value; SetPen(value.IsEmpty ? m_defaultBorderColor : value); SetDelegates(); OnPropertyChanged(BrushProperty.BorderColor); }
		}

		public int BorderThickness
		{
			get { return m_borderThickness; }
			set { m_borderThickness = (short)value; SetDelegates(); OnPropertyChanged(BrushProperty.BorderThickness); }
		}

		public GradientColor Gradient
		{
			get { return m_gradient; }
			set { m_gradient = value; SetDelegates(); OnPropertyChanged(BrushProperty.General); }
		}

		public Image Image
		{
			get { return m_image; }
			set
			{
				m_image = value;
				ImageBrush.m_image = value;
				ImageBrush.m_imageLyout = m_imageLayout;
				ImageBrush.m_imageBrushProperties = m_imageProps;
				SetDelegates();
				OnPropertyChanged(BrushProperty.Image);
			}
		}

		public ImageLayout ImageLayout
		{
			get { return m_imageLayout; }
			set { m_imageLayout = value; ImageBrush.m_imageLyout = value; SetDelegates(); }
		}

		public ImageBrushProperties ImageBrushProperties
		{
			get { return m_imageProps; }
			set { m_imageProps = value; ImageBrush.m_imageBrushProperties = value; SetDelegates(); }
		}

		internal void SetImageBrushPropertiesAsScaled(ImageBrushProperties p)
		{
			ImageBrushProperties = p;
		}

		public bool SharedImage
		{
			get { return ObjectIsShared; }
			set { ObjectIsShared = value; }
		}

		public bool IsEmpty
		{
			get { return m_backColor.IsEmpty && m_borderColor.IsEmpty && m_borderThickness < 0 && m_gradient == null && m_image == null; }
		}

		public void ResetFill()
		{
			m_backColor = Color.Empty;
			SetBackBrush(Color.Transparent);
			m_gradient = null;
			SetDelegates();
		}

		public event EventHandler PropertyChanged;

		internal void OnPropertyChanged(BrushProperty p)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new UIBrushEventArgs(p));
		}

		/// <summary>Takes over every value of src that is set.</summary>
		public void Copy(UIBrush src)
		{
			if (src == null) return;
			if (!src.m_backColor.IsEmpty) BackColor = src.m_backColor;
			if (!src.m_borderColor.IsEmpty) BorderColor = src.m_borderColor;
			if (src.m_borderThickness >= 0) BorderThickness = src.m_borderThickness;
			if (src.m_gradient != null) Gradient = src.m_gradient;
			if (src.m_image != null) { m_imageLayout = src.m_imageLayout; m_imageProps = src.m_imageProps; Image = src.m_image; }
		}

		internal UIBrush Clone()
		{
			UIBrush b = new UIBrush();
			b.Copy(this);
			b.DisableBorderScale = DisableBorderScale;
			return b;
		}

		public void Scale(float dx, float dy, bool scaleBorder)
		{
			if (scaleBorder && !DisableBorderScale && m_borderThickness > 1)
				BorderThickness = (int)(m_borderThickness * Math.Min(dx, dy));
			m_flags |= BrushFlags.Scaled;
		}

		public void ReadXml(UIReader reader)
		{
			reader.ReadProperties(this, null, null);
		}

		public void WriteXml(UIWriter writer, string name)
		{
			writer.WriteStartElement("Brush");
			writer.WriteAttributeString("Name", name);
			if (!m_backColor.IsEmpty) writer.WriteAttributeString("BackColor", ColorTranslator.ToHtml(m_backColor));
			if (!m_borderColor.IsEmpty) writer.WriteAttributeString("BorderColor", ColorTranslator.ToHtml(m_borderColor));
			if (m_borderThickness >= 0) writer.WriteAttributeString("BorderThickness", m_borderThickness.ToString());
			writer.WriteEndElement();
		}

		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}", m_backColor, m_borderColor, m_borderThickness);
		}
	}

	/// <summary>Font and fore colour of one element state.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class UIText
	{
		private Color m_foreColor = Color.Empty;
		private Color m_foreShadow = Color.Empty;
		private Font m_font;

		public UIText() { }
		public UIText(Color foreColor) { m_foreColor = foreColor; }
		public UIText(UIText src) { Copy(src); }

		public Color ForeColor { get { return m_foreColor; } set { m_foreColor = value; } }
		public Color ForeShadow { get { return m_foreShadow; } set { m_foreShadow = value; } }
		public Font Font { get { return m_font; } set { m_font = value; } }
		public bool IsEmpty { get { return m_foreColor.IsEmpty && m_font == null && m_foreShadow.IsEmpty; } }

		public int FontHeight(Font defaultFont)
		{
			return (m_font ?? defaultFont ?? UIControl.DefaultFont).Height;
		}

		public int FontHeight(System.Windows.Forms.Control control)
		{
			return FontHeight(control != null ? control.Font : null);
		}

		public void Copy(UIText src)
		{
			if (src == null) return;
			if (!src.m_foreColor.IsEmpty) m_foreColor = src.m_foreColor;
			if (!src.m_foreShadow.IsEmpty) m_foreShadow = src.m_foreShadow;
			if (src.m_font != null) m_font = src.m_font;
		}

		public void ReadXml(UIReader reader)
		{
			reader.ReadProperties(this, null, null);
		}

		public void WriteXml(UIWriter writer, string name)
		{
			writer.WriteStartElement("Text");
			writer.WriteAttributeString("Name", name);
			if (!m_foreColor.IsEmpty) writer.WriteAttributeString("ForeColor", ColorTranslator.ToHtml(m_foreColor));
			writer.WriteEndElement();
		}

		public override string ToString() { return m_foreColor.ToString(); }
	}

	/// <summary>What an element paints with in its current state: the state brush over the normal one, font and fore brush.</summary>
	public class UIElementAppearance : UIAppearance, IDisposable
	{
		public UIAppearance Pressed;
		public UIAppearance Disabled;
		public UIAppearance Focused;
		internal int m_maxAvailableBorder = -1;
		private AppearanceStyle m_style = AppearanceStyle.Unspecified;

		public UIElementAppearance(UIStyle style)
		{
			m_brush = new UIBrush();
			m_text = new UIText();
		}

		public AppearanceStyle AppearanceStyle
		{
			get { return m_style; }
			set { m_style = value; }
		}

		public UIBrush Brush { get { return m_brush; } }
		internal bool HasFocusBkgnd { get { return Focused != null && Focused.m_brush != null && !Focused.m_brush.IsEmpty; } }
		public UIText Text { get { return m_text; } }

		/// <summary>The widest border of all states; content keeps clear of it.</summary>
		internal int MaxAvailableBorder
		{
			get
			{
				if (m_maxAvailableBorder < 0)
				{
					int m = UIBrushBase.GetBorderThickness(m_brush);
					foreach (UIAppearance a in new UIAppearance[] { Pressed, Disabled, Focused })
						if (a != null && a.m_brush != null && a.m_brush.m_borderThickness > m)
							m = a.m_brush.m_borderThickness;
					m_maxAvailableBorder = Math.Max(0, m);
				}
				return m_maxAvailableBorder;
			}
		}

		internal void UpdateMaxBorder() { m_maxAvailableBorder = -1; }

		public UIAppearance Appearance(ElementState state)
		{
			switch (state)
			{
				case ElementState.Pressed: return Pressed;
				case ElementState.Disabled: return Disabled;
				case ElementState.Focused: return Focused;
			}
			return this;
		}

		internal void SetAppearance(ElementState state, UIAppearance a)
		{
			switch (state)
			{
				case ElementState.Pressed: Pressed = a; break;
				case ElementState.Disabled: Disabled = a; break;
				case ElementState.Focused: Focused = a; break;
			}
		}

		public void SetBackground(ElementState state, UIBrush brush)
		{
			if (state == ElementState.Normal) { m_brush = brush; }
			else
			{
				UIAppearance a = Appearance(state);
				UIAppearance.SetNotNull(ref a, brush);
				SetAppearance(state, a);
			}
			m_maxAvailableBorder = -1;
		}

		public void SetText(ElementState state, UIText text)
		{
			if (state == ElementState.Normal) { m_text = text; return; }
			UIAppearance a = Appearance(state);
			UIAppearance.SetNotNull(ref a, text);
			SetAppearance(state, a);
		}

		public void SetText(Font font, Color foreColor)
		{
			m_text.Font = font;
			m_text.ForeColor = foreColor;
		}

		public void SetNotNull(UIBrush brush) { if (brush != null) m_brush = brush; }
		public void SetNotNull(UIText text) { if (text != null) m_text = text; }

		public void ResetBrush()
		{
			m_brush = new UIBrush();
			m_maxAvailableBorder = -1;
		}

		internal bool ShouldSerializeBrush(ElementState state)
		{
			UIAppearance a = Appearance(state);
			return a != null && a.m_brush != null && !a.m_brush.IsEmpty;
		}

		public UIElementAppearance Clone()
		{
			UIElementAppearance c = new UIElementAppearance(null);
			c.m_brush = m_brush != null ? m_brush.Clone() : new UIBrush();
			c.m_text = m_text != null ? new UIText(m_text) : new UIText();
			c.Pressed = UIAppearance.Clone(Pressed);
			c.Disabled = UIAppearance.Clone(Disabled);
			c.Focused = UIAppearance.Clone(Focused);
			c.m_style = m_style;
			return c;
		}

		/// <summary>Moves the values of this appearance onto dst.</summary>
		public void Move(UIElementAppearance dst)
		{
			if (dst == null) return;
			if (m_brush != null) dst.m_brush.Copy(m_brush);
			if (m_text != null) dst.m_text.Copy(m_text);
			dst.Pressed = UIAppearance.Clone(Pressed) ?? dst.Pressed;
			dst.Disabled = UIAppearance.Clone(Disabled) ?? dst.Disabled;
			dst.Focused = UIAppearance.Clone(Focused) ?? dst.Focused;
			dst.m_maxAvailableBorder = -1;
		}

		public void Write(UIWriter writer) { WriteAll(writer); }

		public void WriteAll(UIWriter writer)
		{
			for (ElementState s = ElementState.Normal; s <= ElementState.Focused; s++)
			{
				UIAppearance a = Appearance(s);
				if (a != null && a.m_brush != null && !a.m_brush.IsEmpty)
					a.m_brush.WriteXml(writer, UIStyle.bkgndNames[(int)s]);
			}
		}

		public void Dispose() { }
	}

	/// <summary>Brush of an image background.</summary>
	internal class UIImageBrush
	{
		internal Image m_image;
		internal ImageLayout m_imageLyout = ImageLayout.Stretch;
		internal ImageBrushProperties m_imageBrushProperties = ImageBrushProperties.Empty;

		/// <summary>True when the image covers the whole area with no transparency.</summary>
		internal bool HasSolidFill
		{
			get
			{
				return m_image != null && (m_imageLyout == ImageLayout.Stretch || m_imageLyout == ImageLayout.Tile)
					&& (m_image.PixelFormat & System.Drawing.Imaging.PixelFormat.Alpha) == 0
					&& m_image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb;
			}
		}
	}

	/// <summary>Brush that fills a rounded rectangle.</summary>
	public class UIRoundedBrush : UIBrushBase
	{
		public bool IsEmpty { get { return IsNull(this); } }
	}
}

namespace Renvaren.UIElements
{
	/// <summary>Brush and text of one state; the static helpers create it on demand.</summary>
	public class UIAppearance
	{
		public UIBrush m_brush;
		public UIText m_text;

		public static void Set(ref UIAppearance a, Color back, Color border, Color fore, int borderThickness)
		{
			if (a == null) a = new UIAppearance();
			a.Set(back, border, fore, borderThickness);
		}

		public static void Set(ref UIAppearance a, object back, Color border, Color fore, int borderThickness)
		{
			Set(ref a, back is Color ? (Color)back : Color.Empty, border, fore, borderThickness);
		}

		public void Set(Color back, Color border, Color fore, int borderThickness)
		{
			if (m_brush == null) m_brush = new UIBrush();
			if (m_text == null) m_text = new UIText();
			m_brush.BackColor = back;
			m_brush.BorderColor = border;
			m_brush.BorderThickness = borderThickness;
			m_text.ForeColor = fore;
		}

		public void Set(object back, Color border, Color fore, int borderThickness)
		{
			Set(back is Color ? (Color)back : Color.Empty, border, fore, borderThickness);
		}

		public static void SetForeColor(ref UIAppearance a, Color fore)
		{
			if (a == null) a = new UIAppearance();
			if (a.m_text == null) a.m_text = new UIText();
			a.m_text.ForeColor = fore;
		}

		public static void SetNotNull(ref UIAppearance a, UIBrush brush)
		{
			if (brush == null) return;
			if (a == null) a = new UIAppearance();
			a.m_brush = brush;
		}

		public static void SetNotNull(ref UIAppearance a, UIText text)
		{
			if (text == null) return;
			if (a == null) a = new UIAppearance();
			a.m_text = text;
		}

		public static UIBrush GetBrush(UIAppearance a) { return a != null ? a.m_brush : null; }
		public static bool HasBrush(UIAppearance a) { return a != null && a.m_brush != null && !a.m_brush.IsEmpty; }

		internal static UIAppearance Clone(UIAppearance a)
		{
			if (a == null) return null;
			UIAppearance c = new UIAppearance();
			if (a.m_brush != null) c.m_brush = a.m_brush.Clone();
			if (a.m_text != null) c.m_text = new UIText(a.m_text);
			return c;
		}
	}
}

namespace Renvaren.UIElements.Internals
{
	/// <summary>The brush, font and fore brush an element paints with in its current state.</summary>
	internal class DrawObjects : UIBrushBase
	{
		[Flags]
		internal enum Flags : ushort
		{
			None = 0,
			DrawChanged = 0x1,
			Empty = 0x2,
			FontChanged = 0x4
		}

		internal Flags m_flagsEx = Flags.Empty;
		private Font m_font;
		private SolidBrush m_foreBrush = new SolidBrush(Color.Black);

		internal Font Font { get { return m_font; } }
		internal SolidBrush ForeBrush { get { return m_foreBrush; } }
		internal SolidBrush ShadowForeBrush { get { return null; } }
		internal Color ForeColor { get { return m_foreBrush.Color; } set { m_foreBrush.Color = value; } }
		internal bool HasRoundClip { get { return (m_tmpFlags & BrushFlagsEx.RoundClipped) != 0; } }
		internal Color BackColor { get { return m_brush.Color; } }

		internal void Empty()
		{
			m_flagsEx |= Flags.Empty;
		}

		/// <summary>Takes the brush and text of the state (falling back to Normal) from the element's appearance.</summary>
		internal void Initialize(UIElement element, ElementState state)
		{
			UIElementAppearance app = element.m_baseAppearance;
			UIBrush normal = app.m_brush;
			UIAppearance sa = state != ElementState.Normal ? app.Appearance(state) : null;
			UIBrush sb = sa != null ? sa.m_brush : null;

			Color back = normal != null ? normal.BackColor : Color.Empty;
			Color border = normal != null ? normal.BorderColor : Color.Empty;
			int thick = normal != null ? normal.m_borderThickness : -1;
			GradientColor grad = normal != null ? normal.Gradient : null;
			UIImageBrush img = normal != null ? normal.m_imageBrush : null;
			if (sb != null)
			{
				if (!sb.BackColor.IsEmpty && (sb.BackColor.A != 0 || state == ElementState.Pressed)) { back = sb.BackColor; grad = sb.Gradient; }
				else if (sb.Gradient != null) grad = sb.Gradient;
				if (!sb.BorderColor.IsEmpty) border = sb.BorderColor;
				if (sb.m_borderThickness >= 0) thick = sb.m_borderThickness;
				if (sb.m_imageBrush != null && sb.m_imageBrush.m_image != null) img = sb.m_imageBrush;
			}
			SetBackBrush(back.IsEmpty ? Color.Transparent : back);
			SetPen(border.IsEmpty ? m_defaultBorderColor : border);
			m_borderThickness = (short)thick;
			m_gradient = grad;
			m_imageBrush = img;
			SetCornerRound(element.GetCornerRoundRadius, element.m_roundedCornerStyles);

			UIControl ctl = element as UIControl;
			Color fore = Color.Black;
			Font font = null;
			if (ctl != null)
			{
				fore = ctl.ForeColor;
				font = ctl.Font;
				UIText st = sa != null ? sa.m_text : null;
				if (state == ElementState.Disabled)
					fore = (st != null && !st.ForeColor.IsEmpty) ? st.ForeColor : ctl.DisabledForeColor;
				else if (st != null && !st.ForeColor.IsEmpty && st.ForeColor.A != 0)
					fore = st.ForeColor;
				if (st != null && st.Font != null)
					font = st.Font;
			}
			m_font = font;
			m_foreBrush.Color = fore.IsEmpty ? Color.Black : fore;
			SetDelegates();
			m_flagsEx = Flags.None;
		}

		internal void StartDraw(UIElement element)
		{
			m_tmpFlags = 0;
		}

		internal void FillRectangle(UIPaintEventArgs e, Rectangle rect, Point p)
		{
			Fill(e, rect);
		}

		internal void DrawBorder(UIPaintEventArgs e, Rectangle rect)
		{
			if ((m_tmpFlags & BrushFlagsEx.BorderDrawn) == 0)
				DrawFrame(e, rect);
		}
	}
}

namespace Renvaren.UIElements
{
	/// <summary>How a background image is placed: a colour made transparent and a source rectangle.</summary>
	[Serializable]
	public struct ImageBrushProperties
	{
		public static readonly ImageBrushProperties Empty = new ImageBrushProperties();
		private Color m_transparent;
		private Rectangle m_source;

		public ImageBrushProperties(Color transparentColor) { m_transparent = transparentColor; m_source = Rectangle.Empty; }
		public ImageBrushProperties(int x, int y, int width, int height) { m_transparent = Color.Empty; m_source = new Rectangle(x, y, width, height); }

		public bool IsEmpty { get { return m_transparent.IsEmpty && m_source.IsEmpty; } }
		public Color TransparentColor { get { return m_transparent; } }

		public static void DrawImage(UIPaintEventArgs e, Bitmap image, Point p)
		{
			e.Graphics.DrawImage(image, p.X, p.Y, image.Width, image.Height);
		}

		/// <summary>Draws the image into rect by the layout (stretch, centre, tile, zoom).</summary>
		internal void DrawImage(UIPaintEventArgs e, Image image, ImageLayout layout, Rectangle rect, Rectangle clip, Point scroll, SolidBrush back)
		{
			if (back != null)
				e.Graphics.FillRectangle(back, rect);
			Rectangle src = m_source.IsEmpty ? new Rectangle(Point.Empty, image.Size) : m_source;
			System.Drawing.Imaging.ImageAttributes ia = null;
			if (!m_transparent.IsEmpty)
			{
				ia = new System.Drawing.Imaging.ImageAttributes();
				ia.SetColorKey(m_transparent, m_transparent);
			}
			Rectangle dst;
			switch (layout)
			{
				case ImageLayout.None:
					dst = new Rectangle(rect.Location, src.Size); break;
				case ImageLayout.Center:
					dst = new Rectangle(rect.X + (rect.Width - src.Width) / 2, rect.Y + (rect.Height - src.Height) / 2, src.Width, src.Height); break;
				case ImageLayout.Zoom:
				case ImageLayout.StretchBestFit:
					float f = Math.Min(rect.Width / (float)Math.Max(1, src.Width), rect.Height / (float)Math.Max(1, src.Height));
					int w = (int)(src.Width * f), h = (int)(src.Height * f);
					dst = new Rectangle(rect.X + (rect.Width - w) / 2, rect.Y + (rect.Height - h) / 2, w, h); break;
				case ImageLayout.Tile:
					for (int y = rect.Y; y < rect.Bottom; y += Math.Max(1, src.Height))
						for (int x = rect.X; x < rect.Right; x += Math.Max(1, src.Width))
							e.Graphics.DrawImage(image, new Rectangle(x, y, src.Width, src.Height), src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, ia);
					if (ia != null) ia.Dispose();
					return;
				default:
					dst = rect; break;
			}
			e.Graphics.DrawImage(image, dst, src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, ia);
			if (ia != null) ia.Dispose();
		}
	}
}
