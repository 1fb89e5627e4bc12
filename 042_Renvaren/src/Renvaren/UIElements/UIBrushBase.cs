/*
 * Holds a UI element's background fill, border and rounded corners, and turns that state into two
 * paint callbacks. SetDelegates derives m_flags from the brush colour, gradient, image, border and
 * corner, then binds Fill and Draw to one of the private painters. SetPen and SetBackBrush only
 * swap brushes, so SetDelegates has to run after them; SetCorners and SetCornerRound call it
 * themselves. The painters draw through Graphics fills, VirtualBuffer alpha blends, RoundCorner
 * bitmaps and regions, and UIImageBrush image drawing. m_tmpFlags carries per-paint bits between
 * SetClip, SolidFrame, DrawRounded and DrawRoundedRect. Static shared brushes stand for the
 * default border and the empty background, and they are swapped in by reference.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Renvaren.Drawing;

namespace Renvaren.UIElements
{
	//	we don't want this to be abstract, since it will be used to hold anything which is not solid/picture/path brush in xml serialization
	public class UIBrushBase
	{
		/// <summary>
		/// Until SetDelegates runs, both callbacks point at NoDraw, so painting a freshly built
		/// brush does nothing. The field initializers leave it flagged transparent, with a border
		/// thickness of -1.
		/// </summary>
		public UIBrushBase()
		{
			Fill = Draw = new DrawDelegate(NoDraw);
		}

		/// <summary>
		/// A brush counts as null either when the reference is null or when SetDelegates gave it no
		/// fill kind, image or visible border. An instance with a fully transparent colour
		/// therefore also counts as null. The Rounded bit alone does not count.
		/// </summary>
		public static bool IsNull(UIBrushBase b)
		{
			return b == null || (b.m_flags & (BrushFlags.SolidBrush | BrushFlags.AlphaBrush | BrushFlags.Gradient | BrushFlags.Picture | BrushFlags.ExternBorder)) == 0;
		}

		/// <summary>
		/// A null reference counts as transparent. SetDelegates also sets this bit for alpha fills,
		/// images without a solid fill and rounded corners, not only for empty brushes.
		/// </summary>
		public static bool IsTransparentBrush(UIBrushBase b)
		{
			return b == null || (b.m_flags & BrushFlags.IsTransparent) != 0;
		}

		/// <summary>
		/// True only when Gradient is the only one set among the three fill kinds.
		/// </summary>
		public static bool IsGradientBrush(UIBrushBase b)
		{
			return b != null && (b.m_flags & (BrushFlags.SolidBrush | BrushFlags.AlphaBrush | BrushFlags.Gradient)) == BrushFlags.Gradient;
		}

		/// <summary>
		/// Null gives 0, but an instance that was never given a thickness returns the initial -1.
		/// </summary>
		public static int GetBorderThickness(UIBrushBase b)
		{
			return b == null ? 0 : b.m_borderThickness;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsTransparent
		{
			get { return ((m_flags & BrushFlags.IsTransparent) != 0); }
		}

		/// <summary>
		/// The brush is created on first access. Creating it changes no flags: Picture is only set
		/// once SetDelegates sees a non-null m_image.
		/// </summary>
		internal UIImageBrush ImageBrush
		{
			get 
			{
				if (m_imageBrush == null)
					m_imageBrush = new UIImageBrush();
				return m_imageBrush;
			}
		}

		/// <summary>
		/// True when the brush is Rounded and either the low byte of m_flags is exactly Gradient or
		/// an image is present. Solid and alpha fills are left out because DrawRounded sends those
		/// to DrawRoundedRect, which paints their corners from bitmaps.
		/// </summary>
		internal bool NeedRoundClip
		{
			get { return (m_flags & BrushFlags.Rounded) != 0 ? (m_flags & (BrushFlags)0xff) == BrushFlags.Gradient || (m_flags & BrushFlags.Picture) != 0 : false; }
		}

		internal Image GetImage()
		{
			if (m_imageBrush == null)
				return null;
			else
				return m_imageBrush.m_image;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SolidBrush FillBrush
		{
			get { return m_brush; }
		}

		internal SolidBrush BorderBrush
		{
			get { return m_borderBrush; }
		}

		/// <summary>
		/// Unlike IsNull, a gradient alone does not count as a fill here.
		/// </summary>
		internal bool HasFill
		{
			get { return (m_flags & (BrushFlags.AlphaBrush | BrushFlags.SolidBrush | BrushFlags.Picture)) != 0; }
		}

		internal bool HasSolidFill
		{
			get { return (m_flags & (BrushFlags.SolidBrush | BrushFlags.Gradient | BrushFlags.Picture)) == BrushFlags.SolidBrush; }
		}

		/// <summary>
		/// Compares by reference, so a private brush that happens to have the default colour still
		/// reads as not default.
		/// </summary>
		internal bool HasDefaultBorderBrush
		{
			get { return object.ReferenceEquals(m_borderBrush, m_defaultBorderBrush); }
		}

		/// <summary>
		/// Reads the per-paint m_tmpFlags, not m_flags. SetClip uses it to decide on a round clip
		/// even when the caller did not ask for content clipping.
		/// </summary>
		internal bool NeedClipRoundedArea
		{
			get { return (m_tmpFlags & BrushFlagsEx.NeedRoundClip) != 0; }
		}

		/// <summary>
		/// Needs a positive thickness as well as the ExternBorderDraw bit, which SetClip sets when
		/// it installs a corner region.
		/// </summary>
		internal bool ExternBorderDraw
		{
			get { return m_borderThickness > 0 && (m_tmpFlags & BrushFlagsEx.ExternBorderDraw) != 0; }
		}

		internal bool ObjectIsShared
		{
			get { return (m_flags & BrushFlags.ImageShared) != 0; }
			set
			{
				// The bit is cleared first so that it ends up equal to value whatever it was
				// before. The field initializer starts it set.
				m_flags &= ~BrushFlags.ImageShared;
				if (value)
					m_flags |= BrushFlags.ImageShared;
			}
		}

		/// <summary>
		/// Returns true when the border brush changed. The shared static default brush is never
		/// disposed or recoloured. The default colour disposes a private brush and restores the
		/// shared one; any other colour allocates a private brush the first time and recolours it
		/// afterwards. Color equality compares named state too, so a named colour and the same ARGB
		/// value count as different. Flags are untouched, so ExternBorder only follows an alpha
		/// change after SetDelegates.
		/// </summary>
		internal bool SetPen(Color col)
		{
			if (col.Equals(m_defaultBorderColor))
			{
				if (!object.ReferenceEquals(m_borderBrush, m_defaultBorderBrush))
				{
					m_borderBrush.Dispose();
					m_borderBrush = m_defaultBorderBrush;
					return true;
				}
			}
			else
			{
				if (object.ReferenceEquals(m_borderBrush, m_defaultBorderBrush))
				{
					m_borderBrush = new SolidBrush(col);
					return true;
				}
				else if (!m_borderBrush.Color.Equals(col))
				{
					m_borderBrush.Color = col;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This mirrors SetPen for the fill. Any colour with alpha 0 maps to the shared empty
		/// brush, whatever its RGB values, and an opaque or translucent colour gets a private
		/// brush. The return value reports a change, and SetDelegates must run afterwards so that
		/// the SolidBrush and AlphaBrush bits match the new alpha.
		/// </summary>
		internal bool SetBackBrush(Color backColor)
		{
			if (backColor.A == 0)
			{
				if (!object.ReferenceEquals(m_brush, m_emptyBrush))
				{
					m_brush.Dispose();
					m_brush = m_emptyBrush;
					return true;
				}
			}
			else
			{
				if (object.ReferenceEquals(m_brush, m_emptyBrush))
				{
					m_brush = new SolidBrush(backColor);
					return true;
				}
				else if (m_brush.Color != backColor)
				{
					m_brush.Color = backColor;
					return true;
				}
			}
			return false;
		}


		public delegate void DrawDelegate(UIPaintEventArgs e, Rectangle r);

		/// <summary>
		/// Fill paints only the interior. Draw paints the interior plus the border when
		/// ExternBorder is set, and is the same delegate as Fill otherwise.
		/// </summary>
		public DrawDelegate Fill;
		public DrawDelegate Draw;

		private void NoDraw(UIPaintEventArgs e, Rectangle rect)
		{
		}

		private void DrawSolidFill(UIPaintEventArgs e, Rectangle rect)
		{
			// The guard matters because m_borderThickness starts at -1; inflating by its negation
			// would grow the rectangle by one pixel on every side.
			if (m_borderThickness > 0)
				rect.Inflate(-m_borderThickness, -m_borderThickness);
			e.Graphics.FillRectangle(m_brush, rect);
		}

		private void DrawSolidFrame(UIPaintEventArgs e, Rectangle rect)
		{
			// This is only bound when ExternBorder is set, which requires a thickness above 0, so
			// the inset always shrinks the rectangle. The interior is filled first, then
			// SolidFrame paints the band of the full rectangle.
			Rectangle r = rect;
			r.Inflate(-m_borderThickness, -m_borderThickness);
			e.Graphics.FillRectangle(m_brush, r);
			SolidFrame(e, rect);
		}

		private void DrawAlphaFill(UIPaintEventArgs e, Rectangle rect)
		{
			if (m_borderThickness > 0)
				rect.Inflate(-m_borderThickness, -m_borderThickness);
			// A translucent colour is blended into the VirtualBuffer, limited to the current clip,
			// because a plain Graphics fill would not blend it.
			e.VirtualBuffer.BlendRect(Rectangle.Intersect(e.Clip.Rectangle, rect), m_brush.Color);
		}

		private void DrawAlphaFrame(UIPaintEventArgs e, Rectangle rect)
		{
			Rectangle r = rect;
			r.Inflate(-m_borderThickness, -m_borderThickness);
			e.VirtualBuffer.BlendRect(Rectangle.Intersect(e.Clip.Rectangle, r), m_brush.Color);
			SolidFrame(e, rect);
		}

		private void DrawGradientFill(UIPaintEventArgs e, Rectangle rect)
		{
			if (m_borderThickness > 0)
				rect.Inflate(-m_borderThickness, -m_borderThickness);

			m_gradient.Draw(e.Graphics, rect);
		}

		private void DrawGradientFrame(UIPaintEventArgs e, Rectangle rect)
		{
			Rectangle r = rect;
			r.Inflate(-m_borderThickness, -m_borderThickness);
			m_gradient.Draw(e.Graphics, r);
			SolidFrame(e, rect);
		}

		/// <summary>
		/// The fill kind under the image is painted first. When no fill bit is left, m_brush itself
		/// goes to DrawImage as its background, or null when its alpha is 0. For example, an opaque
		/// colour whose SolidBrush bit SetDelegates cleared because the image reports a solid fill
		/// ends up here. ScrollPosition is passed as the image origin.
		/// </summary>
		private void DrawImageFill(UIPaintEventArgs e, Rectangle rect)
		{
			BrushFlags f = m_flags & (BrushFlags.SolidBrush | BrushFlags.Gradient | BrushFlags.AlphaBrush);
			SolidBrush b = null;
			if (m_borderThickness > 0)
				rect.Inflate(-m_borderThickness, -m_borderThickness);
			if (f == BrushFlags.SolidBrush)
				e.Graphics.FillRectangle(m_brush, rect);
			else if (f == BrushFlags.Gradient)
				m_gradient.Draw(e.Graphics, rect);
			else if (f == BrushFlags.AlphaBrush)
				e.VirtualBuffer.BlendRect(Rectangle.Intersect(e.Clip.Rectangle, rect), m_brush.Color);
			else
				b = m_brush;
			
			if((m_imageBrush != null) && m_imageBrush.m_image != null)
				m_imageBrush.m_imageBrushProperties.DrawImage(e, m_imageBrush.m_image, m_imageBrush.m_imageLyout, rect, e.Clip.Rectangle, e.ScrollPosition, (b != null && b.Color.A != 0) ? b : null);
		}

		private void DrawImageFrame(UIPaintEventArgs e, Rectangle rect)
		{
			DrawImageFill(e, rect);
			SolidFrame(e, rect);
		}

		private void DrawRoundedFrame(UIPaintEventArgs e, Rectangle rect)
		{
			// Gradients and images cannot shape their own corners, so they are painted through the
			// corner region clip. Solid and alpha fills take the direct path, where
			// DrawRoundedRect uses corner bitmaps.
			if ((m_flags & (BrushFlags.SolidBrush | BrushFlags.Gradient)) == BrushFlags.Gradient || (m_flags & BrushFlags.Picture) != 0)
			{
				Rectangle r = e.Clip.Rectangle;
				Region region = null;
				//	optimization: don't create region or CornerRegion bitmap, if we don't need it for Gradient or image drawing
				if ((region = m_corner.CornerRegion(rect, r, m_borderThickness)) != null)
				{
					UIClip c = e.Clip;
					e.SetClip(region);
					// The content is drawn without a border while the region clip is active. The
					// old clip is restored before the region is disposed. If DrawRounded reports
					// no border drawn, the border is painted afterwards under the restored clip.
					bool res = DrawRounded(e, rect, Point.Empty, false);
					e.SetClip(c);
					region.Dispose();
					if (!res)
						DrawRoundedRect(e, rect, false, true);
					return;
				}
			}
			// This path is also taken when CornerRegion returns null, so painting still happens
			// without a region.
			DrawRounded(e, rect, Point.Empty, true);
		}

		private void FillRoundedFrame(UIPaintEventArgs e, Rectangle rect)
		{
			// Same clip handling as DrawRoundedFrame, but it never paints a border.
			if ((m_flags & (BrushFlags.SolidBrush | BrushFlags.Gradient)) == BrushFlags.Gradient || (m_flags & BrushFlags.Picture) != 0)
			{
				Rectangle r = e.Clip.Rectangle;
				Region region = null;
				//	optimization: don't create region or CornerRegion bitmap, if we don't need it for Gradient or image drawing
				if ((region = m_corner.CornerRegion(rect, r, m_borderThickness)) != null)
				{
					UIClip c = e.Clip;
					e.SetClip(region);
					DrawRounded(e, rect, Point.Empty, false);
					e.SetClip(c);
					region.Dispose();
					return;
				}
			}
			DrawRounded(e, rect, Point.Empty, false);
		}


		internal void DrawFrame(UIPaintEventArgs e, Rectangle rect)
		{
			// Paints only the border, and only when SetDelegates found a visible one.
			if ((m_flags & BrushFlags.ExternBorder) != 0)
			{
				if ((m_flags & BrushFlags.Rounded) != 0)
					DrawRoundedRect(e, rect, false, true);
				else
					SolidFrame(e, rect);
			}
		}

		/// <summary>
		/// Unlike SetCornerRound, this updates an existing RoundCorner in place without calling
		/// Free, and keeps it even when the radius becomes 0. The radius is truncated to short. A
		/// new corner is created only for a nonzero radius or style.
		/// </summary>
		internal void SetCorners(int radius, RoundedCornerStyles style)
		{
			if (m_corner != null)
			{
				if (m_corner.m_radius != radius || m_corner.m_style != style)
				{
					m_corner.m_radius = (short)radius;
					m_corner.m_style = style;
					SetDelegates();
				}
			}
			else if (radius > 0 || style != 0)
			{
				m_corner = new RoundCorner((short)radius, style);
				SetDelegates();
			}
		}

		internal void SetDelegates()
		{
			// Only the bits inside 0xff00 survive. Everything else is recomputed from the current
			// objects below, so a stale fill kind cannot linger after a colour or gradient change.
			m_flags &= (BrushFlags)0xff00;
			if (m_gradient != null && m_gradient.CanDraw)
                m_flags |= BrushFlags.Gradient;
			else if (m_brush != null)
			{
                // Alpha 255 gives a solid fill, 1 to 254 an alpha fill, and 0 sets no fill bit.
                if (m_brush.Color.A == 255)
					m_flags |= BrushFlags.SolidBrush;
                else if (m_brush.Color.A > 0)
					m_flags |= BrushFlags.AlphaBrush | BrushFlags.IsTransparent;
			}

            if (m_imageBrush != null && m_imageBrush.m_image != null)
			{
				m_flags |= BrushFlags.Picture;
				// An image that reports a solid fill hides the colour or gradient under it, so
				// those bits are dropped; AlphaBrush is not dropped here. Otherwise whatever lies
				// behind the image still shows, so the brush is marked transparent.
				if (m_imageBrush.HasSolidFill)
					m_flags &= ~(BrushFlags.Gradient | BrushFlags.SolidBrush);
				else
					m_flags |= BrushFlags.IsTransparent;
			}

            if ((m_flags & (BrushFlags.Gradient | BrushFlags.Picture | BrushFlags.SolidBrush | BrushFlags.AlphaBrush)) == 0)
				m_flags |= BrushFlags.IsTransparent;

            // A border counts only with a positive thickness and a non-zero alpha. A thickness of
            // -1 or 0, or a transparent border colour, leaves hasFrame false.
            if (m_borderThickness > 0 && m_borderBrush != null)
			{
                if (m_borderBrush.Color.A != 0)
					m_flags |= BrushFlags.ExternBorder;
			}

			if (m_corner != null && m_corner.m_radius > 0 && m_corner.m_style != 0)
                m_flags |= BrushFlags.Rounded | BrushFlags.IsTransparent;

			bool hasFrame = (m_flags & BrushFlags.ExternBorder) != 0;

			// Rounded takes precedence over every fill kind, because the rounded painters handle
			// solid, alpha, gradient and image themselves.
			if ((m_flags & BrushFlags.Rounded) != 0)
			{
				Draw = new DrawDelegate(DrawRoundedFrame);
				Fill = new DrawDelegate(FillRoundedFrame);
			}
			else if ((m_flags & BrushFlags.Picture) == BrushFlags.Picture)
			{
				Fill = new DrawDelegate(DrawImageFill);
				Draw = hasFrame ? new DrawDelegate(DrawImageFrame) : Fill;
			}
			else if ((m_flags & (BrushFlags.SolidBrush | BrushFlags.Gradient | BrushFlags.AlphaBrush)) != 0)
			{
				// The masked value is compared for equality, so a combination of fill bits falls
				// through to the alpha painters.
				if ((m_flags & (BrushFlags.SolidBrush | BrushFlags.Gradient | BrushFlags.AlphaBrush)) == BrushFlags.SolidBrush)
				{
					Fill = new DrawDelegate(DrawSolidFill);
					Draw = hasFrame ? new DrawDelegate(DrawSolidFrame) : Fill;
				}
				else if ((m_flags & (BrushFlags.SolidBrush | BrushFlags.Gradient | BrushFlags.AlphaBrush)) == BrushFlags.Gradient)
				{
					Fill = new DrawDelegate(DrawGradientFill);
					Draw = hasFrame ? new DrawDelegate(DrawGradientFrame) : Fill;
				}
				else
				{
					Fill = new DrawDelegate(DrawAlphaFill);
					Draw = hasFrame ? new DrawDelegate(DrawAlphaFrame) : Fill;
				}
			}
			else
			{
				this.Fill = new DrawDelegate(NoDraw);
				this.Draw = hasFrame ? new DrawDelegate(this.SolidFrame) : this.Fill;
			}
		}

		/// <summary>
		/// Paints the four border strips of the given thickness, limited to the part of the
		/// rectangle inside the clip. For example, rect (0,0,100,50), thickness 2 and clip
		/// (90,10,30,30) clamp to cX=90, cY=10, cR=100, cB=40, so w=10 and h=30. Only the right
		/// strip is hit, since cR 100 &gt; tX 98, giving (98,10,2,30).
		/// </summary>
		internal void SolidFrame(UIPaintEventArgs e, Rectangle rect)
		{
			Rectangle clipRect = e.Clip.Rectangle;
			int alpha = m_borderBrush.Color.A;

			int rX = rect.X;
			int rY = rect.Y;
			int rR = rect.Right;
			int rB = rect.Bottom;

			int cX = clipRect.X;
			int cY = clipRect.Y;
			int cR = clipRect.Right;
			int cB = clipRect.Bottom;

			if (cX < rX)
				cX = rX;
			if (cY < rY)
				cY = rY;
			if (cR > rR)
				cR = rR;
			if (cB > rB)
				cB = rB;

			int w = cR - cX;
			int h = cB - cY;

			// Set before painting so that DrawRounded, and through it DrawRoundedFrame, see the
			// border as done for this paint.
			m_tmpFlags |= BrushFlagsEx.BorderDrawn;

			// Translucent borders are blended through the VirtualBuffer when one exists. Opaque
			// borders, or any border when there is no buffer, use Graphics.FillRectangle.
			if (alpha > 0 && alpha < 255 && (e.VirtualBuffer) != null)
			{
				Color c = m_borderBrush.Color;
				if (cY < rY + m_borderThickness)
					e.VirtualBuffer.BlendRect(cX, rY, w, m_borderThickness, c);
				int tY = rB - m_borderThickness;
				if (cB > tY)
					e.VirtualBuffer.BlendRect(cX, tY, w, m_borderThickness, c);
				if (cX < rX + m_borderThickness)
					e.VirtualBuffer.BlendRect(rX, cY, m_borderThickness, h, c);
				int tX = rR - m_borderThickness;
				if (cR > tX)
					e.VirtualBuffer.BlendRect(tX, cY, m_borderThickness, h, c);
			}
			else
			{
				Graphics g = e.Graphics;
				if (cY < rY + m_borderThickness)
					g.FillRectangle(m_borderBrush, cX, rY, w, m_borderThickness);
				int tY = rB - m_borderThickness;
				if (cB > tY)
					g.FillRectangle(m_borderBrush, cX, tY, w, m_borderThickness);
				if (cX < rX + m_borderThickness)
					g.FillRectangle(m_borderBrush, rX, cY, m_borderThickness, h);
				int tX = rR - m_borderThickness;
				if (cR > tX)
					g.FillRectangle(m_borderBrush, tX, cY, m_borderThickness, h);
			}
		}

		/// <summary>
		/// Like SolidFrame, but each straight strip stops short of any corner whose style bit is
		/// set, leaving that square to the corner bitmap. Each strip is intersected with the raw
		/// clip. For example, rect (0,0,100,60), radius 8, thickness 2 and TopLeft only give a top
		/// strip of (8,0,92,2) and a left strip of (0,8,2,50).
		/// </summary>
		void RoundedFrameLines(UIPaintEventArgs e, Rectangle rect, RoundedCornerStyles m_cornerStyle, int m_cornerRadius)
		{
			Rectangle clipRect = e.Clip.Rectangle;
			int alpha = m_borderBrush.Color.A;

			int rX = rect.X;
			int rR = rect.Right;
			int rY = rect.Y;
			int rB = rect.Bottom;

			int cX = clipRect.X;
			int cY = clipRect.Y;
			int cR = clipRect.Right;
			int cB = clipRect.Bottom;

			if (cX < rX)
				cX = rX;
			if (cY < rY)
				cY = rY;
			if (cR > rR)
				cR = rR;
			if (cB > rB)
				cB = rB;

			if (alpha > 0 && alpha < 255 && (e.VirtualBuffer) != null)
			{
				Color c = m_borderBrush.Color;
				if (cY < rY + m_borderThickness)
				{
					int x = rX + ((m_cornerStyle & RoundedCornerStyles.TopLeft) != 0 ? m_cornerRadius : 0);
					int r = rR - ((m_cornerStyle & RoundedCornerStyles.TopRight) != 0 ? m_cornerRadius : 0);
					e.VirtualBuffer.BlendRect(Rectangle.Intersect(new Rectangle(x, rY, r - x, m_borderThickness), clipRect), c);
				}

				int tY = rB - m_borderThickness;
				if (cB > tY)
				{
					int x = rX + ((m_cornerStyle & RoundedCornerStyles.BottomLeft) != 0 ? m_cornerRadius : 0);
					int r = rR - ((m_cornerStyle & RoundedCornerStyles.BottomRight) != 0 ? m_cornerRadius : 0);
					e.VirtualBuffer.BlendRect(Rectangle.Intersect(new Rectangle(x, tY, r - x, m_borderThickness), clipRect), c);
				}
				if (cX < rX + m_borderThickness)
				{
					// A side next to an unrounded corner starts after the thickness, so it does
					// not overlap the top or bottom strip and blend those pixels twice.
					int y = rY + ((m_cornerStyle & RoundedCornerStyles.TopLeft) != 0 ? m_cornerRadius : m_borderThickness);
					int b = rB - ((m_cornerStyle & RoundedCornerStyles.BottomLeft) != 0 ? m_cornerRadius : m_borderThickness);
					e.VirtualBuffer.BlendRect(Rectangle.Intersect(new Rectangle(rect.X, y, m_borderThickness, (b - y)), clipRect), c);
				}
				int tX = rR - m_borderThickness;
				if (cR > tX)
				{
					int y = rY + ((m_cornerStyle & RoundedCornerStyles.TopRight) != 0 ? m_cornerRadius : m_borderThickness);
					int b = rB - ((m_cornerStyle & RoundedCornerStyles.BottomRight) != 0 ? m_cornerRadius : m_borderThickness);
					e.VirtualBuffer.BlendRect(Rectangle.Intersect(new Rectangle(tX, y, m_borderThickness, (b - y)), clipRect), c);
				}
			}
			else
			{
				Graphics g = e.Graphics;
				if (cY < rY + m_borderThickness)
				{
					int x = rX + ((m_cornerStyle & RoundedCornerStyles.TopLeft) != 0 ? m_cornerRadius : 0);
					int r = rR - ((m_cornerStyle & RoundedCornerStyles.TopRight) != 0 ? m_cornerRadius : 0);
					g.FillRectangle(m_borderBrush, Rectangle.Intersect(new Rectangle(x, rect.Y, r - x, m_borderThickness), clipRect));
				}
				int tY = rB - m_borderThickness;
				if (cB > tY)
				{
					int x = rX + ((m_cornerStyle & RoundedCornerStyles.BottomLeft) != 0 ? m_cornerRadius : 0);
					int r = rR - ((m_cornerStyle & RoundedCornerStyles.BottomRight) != 0 ? m_cornerRadius : 0);
					g.FillRectangle(m_borderBrush, Rectangle.Intersect(new Rectangle(x, tY, r - x, m_borderThickness), clipRect));
				}
				if (cX < rX + m_borderThickness)
				{
					int y = rY + ((m_cornerStyle & RoundedCornerStyles.TopLeft) != 0 ? m_cornerRadius : m_borderThickness);
					int b = rB - ((m_cornerStyle & RoundedCornerStyles.BottomLeft) != 0 ? m_cornerRadius : m_borderThickness);
					g.FillRectangle(m_borderBrush, Rectangle.Intersect(new Rectangle(rect.X, y, m_borderThickness, b - y), clipRect));
				}
				int tX = rR - m_borderThickness;
				if (cR > tX)
				{
					int y = rY + ((m_cornerStyle & RoundedCornerStyles.TopRight) != 0 ? m_cornerRadius : m_borderThickness);
					int b = rB - ((m_cornerStyle & RoundedCornerStyles.BottomRight) != 0 ? m_cornerRadius : m_borderThickness);
					g.FillRectangle(m_borderBrush, Rectangle.Intersect(new Rectangle(tX, y, m_borderThickness, b - y), clipRect));
				}
			}
		}

        /// <summary>
        /// Fills the inset interior, draws any image into it with origin as the image offset, then
        /// paints the border if one is requested and flagged. It returns the BorderDrawn bit of
        /// m_tmpFlags, which DrawRoundedFrame uses to decide whether to paint the border itself.
        /// </summary>
        internal bool DrawRounded(UIPaintEventArgs e, Rectangle r, Point origin, bool bDrawBorder)
        {
            BrushFlags f = m_flags & (BrushFlags.SolidBrush | BrushFlags.Gradient | BrushFlags.AlphaBrush);
            Rectangle rect = r;
            SolidBrush b = null;

            if ((m_flags & BrushFlags.ExternBorder) == 0)
                bDrawBorder = false;
            if (m_borderThickness > 0)
                rect.Inflate(-m_borderThickness, -m_borderThickness);

            // Without rounding, each fill kind is painted directly over the inset rectangle. The
            // gradient is shifted by -origin, so callers can draw it in another coordinate space.
            if ((m_flags & BrushFlags.Rounded) == 0)
            {
                if (f == BrushFlags.SolidBrush)
                    e.Graphics.FillRectangle(m_brush, Rectangle.Intersect(e.Clip.Rectangle, rect));
                else if (f == BrushFlags.Gradient)
                {
                    rect.Offset(-origin.X, -origin.Y);
                    m_gradient.Draw(e.Graphics, rect);
                }
                else if (f == BrushFlags.AlphaBrush)
                    e.VirtualBuffer.BlendRect(Rectangle.Intersect(e.Clip.Rectangle, rect), m_brush.Color);
                else
                    b = m_brush;
            }
            else if (f == BrushFlags.Gradient)
            {
                rect.Offset(-origin.X, -origin.Y);
                m_gradient.Draw(e.Graphics, rect);
            }
            else if (f != 0)
            {
                //	BrushFlags.SolidBrush with clip - draw round rect with color
                //	BrushFlags.AlphaBrush with clip = draw round rect with alpha color
                DrawRoundedRect(e, r, true, bDrawBorder);
                // DrawRoundedRect already painted the border together with the fill, so it must
                // not be painted a second time below.
                bDrawBorder = false;
            }
            else
                b = m_brush;

            // The image goes into the inset rectangle. As in DrawImageFill, m_brush serves as its
            // background only when no fill bit was painted and the brush is not fully transparent.
            if (m_imageBrush != null && m_imageBrush.m_image != null)
                m_imageBrush.m_imageBrushProperties.DrawImage(e, m_imageBrush.m_image, m_imageBrush.m_imageLyout, rect, e.Clip.Rectangle, origin, (b != null && b.Color.A != 0) ? b : null);

            if (bDrawBorder)
            {
                m_tmpFlags |= BrushFlagsEx.BorderDrawn;
                if ((m_flags & BrushFlags.Rounded) != 0)
                    DrawRoundedRect(e, r, false, true);
                else
                    SolidFrame(e, r);
            }
            return (m_tmpFlags & BrushFlagsEx.BorderDrawn) != 0;
        }

		/// <summary>
		/// Paints a rounded fill and/or border without a region. The straight bands are filled
		/// directly, and the four corner squares are blended from one corner bitmap, mirrored per
		/// corner. Corners that the clip misses are pruned from m_cornerStyle. The frame lines
		/// drawn at the end use the pruned set, which is harmless because a strip extended into a
		/// pruned corner lies outside the clip.
		/// </summary>
		internal void DrawRoundedRect(UIPaintEventArgs e, Rectangle m_rect, bool bDrawFill, bool bDrawBorder)
		{
			RoundedCornerStyles m_cornerStyle = RoundedCornerStyles.None;
			Color brushColor = m_brush.Color;
			Bitmap bmp = null;
			int m_cornerRadius = 0, borderThick = m_borderThickness;

			// A drawable gradient is painted elsewhere, so no colour fill happens here and the
			// corner bitmap gets a transparent interior.
			if (m_gradient != null && m_gradient.CanDraw)
			{
				brushColor = Color.Transparent;
				bDrawFill = false;
			}

			if (brushColor.A == 0)
				bDrawFill = false;
			else if (!bDrawFill)
				brushColor = ColorEx.FromArgb(0, brushColor.R, brushColor.G, brushColor.B);

			if (m_corner != null)
			{
				Color borderColor = m_borderBrush.Color;
				m_cornerStyle = m_corner.m_style;
				// With a border, the corner bitmap includes it. Without one, a bitmap is made only
				// when the radius exceeds the thickness; otherwise borderThick becomes 0. Both
				// cases may change borderThick through ref, and the bitmap width becomes the
				// effective corner radius.
				if (bDrawBorder)
				{
					//	CornerBitmap use border as DrawBorder param, if border is not transparent
					if ((bmp = m_corner.CornerBitmap(brushColor, borderColor, ref borderThick)) != null)
						m_cornerRadius = bmp.Width;
				}
				else
				{
					//	CornerBitmap use border as !DrawBorder param, if we have less than 100% alpha
					if (m_corner.m_radius > borderThick)
					{
						//	this createw region using border 
						if ((bmp = m_corner.CornerBitmap(brushColor, borderColor.A > 0 ? brushColor : Color.Transparent, ref borderThick)) != null)
							m_cornerRadius = bmp.Width;
					}
					else
						borderThick = 0;
				}

				// If borderThick came back smaller than the real thickness, the rectangle is inset
				// by the difference. For example, thickness 3 with borderThick 1 insets the
				// rectangle by 2 on each side.
				int offset = m_borderThickness - borderThick;
				if (offset > 0)
					m_rect.Inflate(-offset, -offset);
			}
			if (m_cornerRadius > 0)
			{
				VirtualBitmap virtualBuffer = e.VirtualBuffer;
				Rectangle clipRect = e.Clip.Rectangle;
				Graphics g = e.Graphics;
				bool doAlphaFill = bDrawFill && brushColor.A < 255;
				int width = m_rect.Width;

				// Worked example: rect (0,0,100,40), radius 10, borderThick 2, all four corners
				// and a full clip. The top band is rows 2 to 10 at x 10 to 90, the bottom band is
				// rows 30 to 38 at x 10 to 90, and the middle is rows 10 to 30 at x 2 to 98. A
				// 10-pixel bitmap square is blended at each corner.
				int rY = 0, bY = 0;
				if ((m_cornerStyle & (RoundedCornerStyles.TopLeft | RoundedCornerStyles.TopRight)) != 0)
				{	//	top corners
					int sqr = m_cornerRadius - borderThick;
					int w = (m_cornerStyle & RoundedCornerStyles.TopLeft) != 0 ? m_cornerRadius : 0;
					int east = (m_cornerStyle & RoundedCornerStyles.TopRight) != 0 ? m_cornerRadius : 0;

					// Dropping the corner bits whose area lies outside the clip skips their bitmap
					// blends. rY and bY stay 0 when a band is skipped, and the middle fill then
					// falls back to the border edge.
					if (clipRect.Top >= m_rect.Top + m_cornerRadius)
						m_cornerStyle &= ~RoundedCornerStyles.Top;
					else
					{
						if (clipRect.Left >= m_rect.Left + w)
							m_cornerStyle &= ~RoundedCornerStyles.TopLeft;
						if (clipRect.Right <= m_rect.Right - east)
							m_cornerStyle &= ~RoundedCornerStyles.TopRight;

						if (sqr > 0)
						{
							rY = m_rect.Top + borderThick;
							if (bDrawFill && w + east < width)
							{
								int left = m_rect.Left + (w > 0 ? w : borderThick);
								int right = m_rect.Right - (east > 0 ? east : borderThick);
								int cw = right - left;
								if (cw > 0)
								{
									Rectangle fillRect = new Rectangle(left, rY, cw, sqr);
									fillRect.Intersect(clipRect);
									if (doAlphaFill)
										virtualBuffer.BlendRect(fillRect, brushColor);
									else
										g.FillRectangle(m_brush, fillRect);
								}
							}
							// rY now marks where the middle fill starts, just below the top band.
							rY += sqr;
						}
					}
				}
				if ((m_cornerStyle & (RoundedCornerStyles.BottomLeft | RoundedCornerStyles.BottomRight)) != 0)
				{	//	bottom corners
					int sqr = m_cornerRadius - borderThick;
					int w = (m_cornerStyle & RoundedCornerStyles.BottomLeft) != 0 ? m_cornerRadius : 0;
					int east = (m_cornerStyle & RoundedCornerStyles.BottomRight) != 0 ? m_cornerRadius : 0;

					if (clipRect.Bottom <= m_rect.Bottom - m_cornerRadius)
						m_cornerStyle &= ~RoundedCornerStyles.Bottom;
					else
					{
						if (clipRect.Left >= m_rect.Left + w)
							m_cornerStyle &= ~RoundedCornerStyles.BottomLeft;
						if (clipRect.Right <= m_rect.Right - east)
							m_cornerStyle &= ~RoundedCornerStyles.BottomRight;

						if (sqr > 0)
						{
							int y = m_rect.Bottom - borderThick;
							bY = m_rect.Bottom - m_cornerRadius;

							if (bDrawFill && w + east < width)
							{
								int left = m_rect.Left + (w > 0 ? w : borderThick);
								int right = m_rect.Right - (east > 0 ? east : borderThick);
								int cw = right - left;
								if (cw > 0)
								{
									Rectangle fillRect = new Rectangle(left, bY, cw, y - bY);
									fillRect.Intersect(clipRect);
									if (doAlphaFill)
										virtualBuffer.BlendRect(fillRect, brushColor);
									else
										g.FillRectangle(m_brush, fillRect);
								}
							}
						}
					}
				}

				if (bDrawFill)
				{
					// The middle fill spans the full inner width, between the top and bottom bands
					// or the border edges.
					int top = rY == 0 ? m_rect.Top + borderThick : rY;
					int bottom = bY == 0 ? m_rect.Bottom - borderThick : bY;
					int ch = bottom - top;
					if (ch > 0)
					{
						Rectangle fillRect = new Rectangle(m_rect.Left + borderThick, top, width - borderThick * 2, ch);
						fillRect.Intersect(clipRect);
						if (doAlphaFill)
							virtualBuffer.BlendRect(fillRect, brushColor);
						else
							g.FillRectangle(m_brush, fillRect);
					}
				}

				if (m_cornerStyle != 0)
				{
					// Each corner's source offset is its clipped rectangle minus the corner
					// square's origin, so a partly clipped corner samples the matching part of the
					// bitmap. The mirroring flag turns the top-left bitmap to face each other
					// corner.
					int sqrW = bmp.Width, sqrH = bmp.Height;
					Rectangle sqr;
					Rectangle fillRect;

					if ((m_cornerStyle & RoundedCornerStyles.TopLeft) != 0)
					{
						sqr = new Rectangle(m_rect.X, m_rect.Y, sqrW, sqrH);
						fillRect = Rectangle.Intersect(sqr, clipRect);
						if (!fillRect.IsEmpty)
							virtualBuffer.BlendRect(fillRect, bmp, fillRect.Left - sqr.Left, fillRect.Top - sqr.Top, VirtualBitmap.BlendMirroring.None);
					}
					if ((m_cornerStyle & RoundedCornerStyles.TopRight) != 0)
					{
						sqr = new Rectangle(m_rect.Right - sqrW, m_rect.Top, sqrW, sqrH);
						fillRect = Rectangle.Intersect(sqr, clipRect);
						if (!fillRect.IsEmpty)
							virtualBuffer.BlendRect(fillRect, bmp, fillRect.Left - sqr.Left, fillRect.Top - sqr.Top, VirtualBitmap.BlendMirroring.Horizontal);
					}
					if ((m_cornerStyle & RoundedCornerStyles.BottomLeft) != 0)
					{
						sqr = new Rectangle(m_rect.Left, m_rect.Bottom - sqrH, sqrW, sqrH);
						fillRect = Rectangle.Intersect(sqr, clipRect);
						if (!fillRect.IsEmpty)
							virtualBuffer.BlendRect(fillRect, bmp, fillRect.Left - sqr.Left, fillRect.Top - sqr.Top, VirtualBitmap.BlendMirroring.Vertical);
					}
					if ((m_cornerStyle & RoundedCornerStyles.BottomRight) != 0)
					{
						sqr = new Rectangle(m_rect.Right - sqrW, m_rect.Bottom - sqrH, sqrW, sqrH);
						fillRect = Rectangle.Intersect(sqr, clipRect);
						if (!fillRect.IsEmpty)
							virtualBuffer.BlendRect(fillRect, bmp, fillRect.Left - sqr.Left, fillRect.Top - sqr.Top, VirtualBitmap.BlendMirroring.Both);
					}
				}
			}
			else if (bDrawFill)
			{
				Rectangle rect = m_rect;
				rect.Intersect(e.Clip.Rectangle);
				if (brushColor.A < 255)
					e.VirtualBuffer.BlendRect(rect, brushColor);
				else
					e.Graphics.FillRectangle(m_brush, rect);
			}
			// The BorderDrawn bit is set even when borderThick is 0, so callers treat the border
			// as handled.
			if (bDrawBorder)
			{
				m_tmpFlags |= BrushFlagsEx.BorderDrawn;
				if (borderThick > 0)
					RoundedFrameLines(e, m_rect, m_cornerStyle, m_cornerRadius);
			}
		}

		internal UIClip SetClip(UIPaintEventArgs e, Rectangle rect, bool bClipContent)
		{
			return SetClip(e, rect, e.Clip.Rectangle, bClipContent);
		}

		internal UIClip SetClip(UIPaintEventArgs e, Rectangle rect, Rectangle clip, bool bClipContent)
		{
			// An empty clip means the whole rectangle. Otherwise the corner region is built only
			// for the visible part.
			Rectangle clipRect = clip.IsEmpty ? rect : Rectangle.Intersect(rect, clip);

			// RoundClipped is per paint, so it is cleared on every call. It is set again only when
			// a corner region is actually installed, which also bumps RoundClipCounter.
			m_tmpFlags &= ~BrushFlagsEx.RoundClipped;
			if (m_corner != null)
			{
				if (bClipContent || NeedClipRoundedArea)
				{
					Region cRegion = m_corner.CornerRegion(rect, clipRect, m_borderThickness);
					if (cRegion != null)
					{
						m_tmpFlags |= BrushFlagsEx.RoundClipped | BrushFlagsEx.ExternBorderDraw;
						e.RoundClipCounter++;
						return new UIClip(e, cRegion);
					}
				}
			}
			return UIClip.Empty;
		}

		/// <summary>
		/// A positive radius and a nonzero style create or update the corner, calling Free before
		/// an update. Anything else removes the corner and its Rounded bit. SetDelegates then
		/// rebinds Fill and Draw, and it only runs when something changed.
		/// </summary>
		internal void SetCornerRound(int radius, RoundedCornerStyles style)
		{
			if (radius > 0 && style != 0)
			{
				if (m_corner == null)
				{
					m_corner = new RoundCorner((short)radius, style);
					m_flags |= BrushFlags.Rounded;
					SetDelegates();
				}
				else if (m_corner.m_radius != radius || m_corner.m_style != style)
				{
					m_corner.Free();
					m_corner.m_radius = (short)radius;
					m_corner.m_style = style;
					m_flags |= BrushFlags.Rounded;
					SetDelegates();
				}
			}
			else if (m_corner != null)
			{
				m_flags &= ~BrushFlags.Rounded;
				m_corner.Free();
				m_corner = null;
				SetDelegates();
			}
		}

		/// <summary>
		/// Gives the inset along each axis from the bounding corner to the arc's 45-degree point,
		/// plus the border. Note the integer division before the square root. For radius 10 and
		/// border 2: clip is 8, 64/2 is 32, sqrt is about 5.66, which rounds to 6, so the result is
		/// 2 + (8 - 6) = 4. A radius not above the border gives 0.
		/// </summary>
		internal static int CornerRoundOffset(int radius, int border)
		{
			int clip = (radius - border);
			return clip <= 0 ? 0 : border + (clip - (int)(Math.Sqrt((clip * clip) / 2) + 0.5));
		}

		/// <summary>
		/// The same formula as the static overload, using this brush's radius and thickness; it
		/// returns 0 when there is no corner.
		/// </summary>
		internal int CornerRoundOffset()
		{
			if (m_corner == null)
				return 0;
			else
			{
				int clip = (m_corner.m_radius - m_borderThickness);
				return clip <= 0 ? 0 : m_borderThickness + (clip - (int)(Math.Sqrt((clip * clip) / 2) + 0.5));
			}
		}

		/// <summary>
		/// Returns true when r comes within the corner offset of any edge of the element, not only
		/// near a corner. For example, with a 100x50 element and offset 4, r (4,4,92,42) gives
		/// false, while r starting at x 3 gives true.
		/// </summary>
		internal bool RectContainRoundedCorners(Size elementRect, Rectangle r)
		{	// r - corners of rectangle, for which we are checking if containing arc area of brush, elementRect - size of whole the brush
			if (m_corner == null)
				return false;

			if (m_corner.m_radius > 0)
			{
				int clip = (m_corner.m_radius - m_borderThickness);
				if (clip > 0)
				{
					clip = m_borderThickness + (clip - (int)(Math.Sqrt((clip * clip) / 2) + 0.5));
					if (clip > 0)
					{
						if (r.X < clip || r.Y < clip || r.Right > elementRect.Width - clip || r.Bottom > elementRect.Height - clip)
							return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The default border brush and the empty brush are shared by every instance. SetPen and
		/// SetBackBrush swap them in by reference and never dispose or recolour them.
		/// </summary>
		internal static Color m_defaultBorderColor = SystemColors.WindowFrame;
		internal static SolidBrush m_defaultBorderBrush = new SolidBrush(m_defaultBorderColor);
		internal static SolidBrush m_emptyBrush = new SolidBrush(Color.Transparent);
		internal SolidBrush m_brush = m_emptyBrush;
		internal SolidBrush m_borderBrush = m_defaultBorderBrush;
		internal RoundCorner m_corner;
		/// <summary>
		/// ImageShared starts set, and IsTransparent holds until SetDelegates recomputes the flags.
		/// </summary>
		internal BrushFlags m_flags = BrushFlags.IsTransparent | BrushFlags.ImageShared;
		/// <summary>
		/// Per-paint bits written during painting and clipping: BorderDrawn, RoundClipped and
		/// ExternBorderDraw.
		/// </summary>
		internal BrushFlagsEx m_tmpFlags;
		/// <summary>
		/// -1 until set. Every painter checks for a value above 0 before insetting or drawing a
		/// border.
		/// </summary>
		internal short m_borderThickness = -1;
		internal Renvaren.Drawing.GradientColor m_gradient;
		internal UIImageBrush m_imageBrush;
	}
}
