// Stand-in for the missing painting and event types of the Renvaren UI toolkit (Renvaren.UIElements):
// UIPaintEventArgs, UIClip, VirtualBitmap, ScreenGraphics and the event delegates/arguments.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Renvaren.Drawing;

namespace Renvaren.UIElements
{
	public delegate void UIMouseEventHandler(object sender, UIMouseEventArgs e);
	public delegate void UIPaintEventHandler(object sender, UIPaintEventArgs e, Rectangle contentRect);
	public delegate void UIInvalidateEventHandler(object sender, UIInvalidateEventArgs e);
	public delegate void UIElementEventHandler(object sender, UIElementIndexEventArgs e);
	public delegate void UIScrollEventHandler(object sender, UIScrollEventArgs e);
	public delegate void UIContextMenuPopupEventHandler(object sender, UIContextMenuPopupEventArgs e);
	public delegate void SelectedIndexChangedEventHandler(object sender, SelectedIndexChangedEventArgs e);
	public delegate void SelectedIndexChangingEventHandler(object sender, SelectedIndexChangingEventArgs e);
	public delegate void UITextBoxButtonEventHandler(object sender, UITextBoxButtonEventArgs e);
	public delegate void UIPaintCellEventHandler(object sender, UIPaintEventArgs e, int row, int column, Rectangle cell);

	public class UIInvalidateEventArgs : EventArgs
	{
		public UIInvalidateEventArgs(Rectangle rect) { InvalidRect = rect; }
		public Rectangle InvalidRect { get; private set; }
	}

	public class UIElementIndexEventArgs : EventArgs
	{
		public UIElementIndexEventArgs(UIElement element, int index) { Element = element; Index = index; }
		public UIElement Element { get; private set; }
		public int Index { get; private set; }
	}

	public class UITextEventArgs : EventArgs
	{
		public UITextEventArgs(string property) { Property = property; }
		public string Property { get; private set; }
	}

	public class UIBrushEventArgs : EventArgs
	{
		public UIBrushEventArgs(Themes.BrushProperty property) { Property = property; }
		public Themes.BrushProperty Property { get; private set; }
	}

	public class UIScrollPositionChangedEvent : EventArgs
	{
		public UIScrollPositionChangedEvent(Orientation orientation, int position, ScrollType type)
		{
			Orientation = orientation; CurrentPosition = position; ScrollType = type;
		}
		public Orientation Orientation { get; private set; }
		public int CurrentPosition { get; private set; }
		public ScrollType ScrollType { get; private set; }
	}

	/// <summary>Clip of a paint pass: a rectangle and, for rounded shapes, a region.</summary>
	public struct UIClip
	{
		public static readonly UIClip Empty = new UIClip();
		private Region m_region;
		private Rectangle m_rect;

		public UIClip(Rectangle rect) { m_rect = rect; m_region = null; }
		public UIClip(Region region, Rectangle rect) { m_region = region; m_rect = rect; }
		public UIClip(UIPaintEventArgs e, Rectangle rect)
		{
			m_rect = Rectangle.Intersect(rect, e.Clip.Rectangle);
			m_region = new Region(m_rect);
		}
		public UIClip(UIPaintEventArgs e, Region region)
		{
			m_region = region;
			RectangleF r = region.GetBounds(e.Graphics);
			m_rect = Rectangle.Intersect(Rectangle.Round(r), e.Clip.Rectangle);
		}

		public Region Region { get { return m_region; } }
		public Rectangle Rectangle { get { return m_rect; } }

		public void IntersectClip(Graphics g, Rectangle r)
		{
			m_rect.Intersect(r);
			if (m_region != null)
				m_region.Intersect(r);
		}
	}

	/// <summary>Paint arguments handed through the element tree.</summary>
	public class UIPaintEventArgs : IDisposable
	{
		private Graphics m_graphics;
		private Graphics m_out;
		private UIClip m_clip;
		private VirtualBitmap m_virtual;

		public UIPaintEventArgs(Graphics g, Graphics outGraphics, Rectangle clip)
		{
			m_graphics = g;
			m_out = outGraphics;
			m_clip = new UIClip(clip);
			if (!clip.IsEmpty)
				g.SetClip(clip);
		}

		public static UIPaintEventArgs Create(Graphics g, Graphics outGraphics)
		{
			RectangleF c = g.IsClipEmpty ? RectangleF.Empty : g.ClipBounds;
			Rectangle r = c.Width > 100000 || c.Height > 100000 ? new Rectangle(0, 0, 100000, 100000) : Rectangle.Round(c);
			return new UIPaintEventArgs(g, outGraphics, r);
		}

		public static UIPaintEventArgs Create(Graphics g, Rectangle clip, Graphics outGraphics)
		{
			return new UIPaintEventArgs(g, outGraphics, clip);
		}

		public Graphics Graphics { get { return m_graphics; } }
		public Graphics OutGraphics { get { return m_out ?? m_graphics; } }
		public UIClip Clip { get { return m_clip; } }
		public Rectangle ClipRectangle { get { return m_clip.Rectangle; } }
		public Point ScrollPosition { get; set; }
		public int RoundClipCounter { get; set; }

		/// <summary>Blends half-transparent colours onto the drawing surface.</summary>
		public VirtualBitmap VirtualBuffer
		{
			get
			{
				if (m_virtual == null)
					m_virtual = new VirtualBitmap(m_graphics);
				return m_virtual;
			}
		}

		public void SetClip(UIClip clip)
		{
			m_clip = clip;
			if (clip.Region != null)
				m_graphics.Clip = clip.Region;
			else
				m_graphics.SetClip(clip.Rectangle);
		}

		public void SetClip(Region region)
		{
			SetClip(new UIClip(this, region));
		}

		public void IntersectClip(Rectangle r)
		{
			Rectangle n = Rectangle.Intersect(m_clip.Rectangle, r);
			m_clip = new UIClip(n);
			m_graphics.SetClip(n);
		}

		public void IntersectClip(Region r)
		{
			m_graphics.IntersectClip(r);
			m_clip = new UIClip(Rectangle.Intersect(m_clip.Rectangle, Rectangle.Round(r.GetBounds(m_graphics))));
		}

		public void Dispose()
		{
			if (m_virtual != null)
				m_virtual.Dispose();
			m_virtual = null;
		}
	}

	/// <summary>Off-screen bitmap (or, wrapping a Graphics, the drawing surface itself) with alpha blending.</summary>
	public class VirtualBitmap : IDisposable
	{
		private Bitmap m_bitmap;
		private Graphics m_graphics;
		private bool m_ownsGraphics;

		public VirtualBitmap(int width, int height) : this(width, height, PixelFormat.Format32bppArgb) { }
		public VirtualBitmap(int width, int height, PixelFormat format)
		{
			m_bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height), PixelFormat.Format32bppArgb);
			m_graphics = Graphics.FromImage(m_bitmap);
			m_ownsGraphics = true;
		}
		internal VirtualBitmap(Graphics g) { m_graphics = g; }

		public enum BlendMirroring { None, Horizontal, Vertical, Both }
		public int Width { get { return m_bitmap != null ? m_bitmap.Width : 0; } }
		public int Height { get { return m_bitmap != null ? m_bitmap.Height : 0; } }
		public Bitmap Bitmap { get { return m_bitmap; } }

		public static implicit operator Image(VirtualBitmap b) { return b != null ? b.m_bitmap : null; }
		public Graphics Graphics { get { return m_graphics; } }

		public void BlendRect(Rectangle r, Color c)
		{
			if (r.Width <= 0 || r.Height <= 0) return;
			using (SolidBrush b = new SolidBrush(c))
				m_graphics.FillRectangle(b, r);
		}

		public void BlendRect(int x, int y, int w, int h, Color c)
		{
			BlendRect(new Rectangle(x, y, w, h), c);
		}

		/// <summary>Draws the part x,y of an alpha bitmap (a rounded corner) into r, mirrored as asked.</summary>
		public void BlendRect(Rectangle r, Bitmap bmp, int x, int y, BlendMirroring mirror)
		{
			if (r.Width <= 0 || r.Height <= 0) return;
			using (Bitmap part = bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), bmp.PixelFormat))
			{
				if (mirror == BlendMirroring.Horizontal) part.RotateFlip(RotateFlipType.RotateNoneFlipX);
				else if (mirror == BlendMirroring.Vertical) part.RotateFlip(RotateFlipType.RotateNoneFlipY);
				else if (mirror == BlendMirroring.Both) part.RotateFlip(RotateFlipType.RotateNoneFlipXY);
				m_graphics.DrawImage(part, r, x, y, r.Width, r.Height, GraphicsUnit.Pixel);
			}
		}

		/// <summary>Copies the area src of a Graphics into this bitmap at x,y.</summary>
		public void BlitFrom(Graphics g, Rectangle src, int x, int y)
		{
			// GDI+ cannot read back a window Graphics under Mono; the saved background stays blank.
		}

		public void Dispose()
		{
			if (m_ownsGraphics && m_graphics != null)
				m_graphics.Dispose();
			if (m_bitmap != null)
				m_bitmap.Dispose();
			m_graphics = null;
			m_bitmap = null;
		}
	}

	/// <summary>A Graphics for measuring text when no control is at hand.</summary>
	public class ScreenGraphics : IDisposable
	{
		private Bitmap m_bmp = new Bitmap(1, 1);
		private Graphics m_g;
		public ScreenGraphics() { m_g = Graphics.FromImage(m_bmp); }
		public Graphics Graphics { get { return m_g; } }
		public void Dispose()
		{
			if (m_g != null) m_g.Dispose();
			m_bmp.Dispose();
			m_g = null;
		}
	}
}
