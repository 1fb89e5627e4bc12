/*
 * Caches drawing resources for rounded and triangular shapes. Each item holds a type tag, a
 * reference count and one GDI+ object that is built on first use and released by Free. RoundRegion
 * builds a clip region for a rectangle by cutting cached corner regions out of it. BitmapItem
 * paints triangle bitmaps pixel by pixel, and CornerBitmapItem caches a corner template bitmap.
 * The Equal overloads compare the parameters an item was built from, so a matching item can be
 * found and reused. The built object stays cached until Free is called, and the next access
 * rebuilds it.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace Renvaren.UIElements.Internals
{
	internal class BaseCaheItem
    {
		internal CacheItemType m_type;
		/// <summary>
		/// Count of users sharing the item; Free on this base class resets it to zero.
		/// </summary>
		internal int m_refCount = 0;

		public virtual void Free() 
		{
			m_refCount = 0;
		}

		/// <summary>
		/// Base items never match anything, so each subclass supplies its own comparison.
		/// </summary>
		public virtual bool Equal(BaseCaheItem item) 
		{
			return false; 
		}
	}


	internal class RoundRegion : BaseCaheItem
	{
		/// <summary>
		/// Four corner regions indexed by RegionQuadrant, built for m_roundRadius on the first
		/// Calculate and kept until Free disposes them.
		/// </summary>
		Region[] m_regions = null;
		protected int m_roundRadius;

		public RoundRegion(int roundRadius):base()
		{
			m_type = CacheItemType.CornerRegion;
			m_roundRadius = roundRadius;
		}

		public int RoundRadius
		{
			get{return m_roundRadius;}
		}

		/// <summary>
		/// Disposes each of the four cached corner regions and drops the array, so the next
		/// Calculate rebuilds them.
		/// </summary>
		public override void Free() 
		{
			if(m_regions != null)
				for(int i = 0; i < 4; i++)
				{
					if(m_regions[i] != null)
						m_regions[i].Dispose();
				}

			m_regions = null;
		}
		
		/// <summary>
		/// Two regions match when their radii match; item must be a RoundRegion, or the cast throws
		/// InvalidCastException.
		/// </summary>
		public override bool Equal(BaseCaheItem item)
		{
			return m_roundRadius == ((RoundRegion)item).m_roundRadius;
		}
		
		/// <summary>
		/// Returns a new Region covering r minus the chosen rounded corners, or null when corners
		/// is None. Each call allocates a fresh Region owned by the caller, while the corner shapes
		/// come from the shared cache.
		/// </summary>
		public System.Drawing.Region Calculate(Rectangle r, Renvaren.Drawing.RoundedCornerStyles corners)
		{
			if (corners != Renvaren.Drawing.RoundedCornerStyles.None)
			{
				Region region = new Region(r);
				if (m_regions == null)
				{
					m_regions = Renvaren.Drawing.CircleDraw.CalculateClipRegions(m_roundRadius);
				}

				if ((corners & Renvaren.Drawing.RoundedCornerStyles.TopLeft) == Renvaren.Drawing.RoundedCornerStyles.TopLeft)
					Calculate(region, r.Left, r.Top, Renvaren.Drawing.RegionQuadrant.TopLeft);

				// Right and bottom corners are offset by the radius so the radius-sized corner
				// shape sits flush against that edge; r spanning x 0 to 100 with radius 8 places
				// the top-right shape at x 92.
				if ((corners & Renvaren.Drawing.RoundedCornerStyles.TopRight) == Renvaren.Drawing.RoundedCornerStyles.TopRight)
					Calculate(region, r.Right - m_roundRadius, r.Top, Renvaren.Drawing.RegionQuadrant.TopRight);

				if ((corners & Renvaren.Drawing.RoundedCornerStyles.BottomRight) == Renvaren.Drawing.RoundedCornerStyles.BottomRight)
					Calculate(region, r.Right - m_roundRadius, r.Bottom - m_roundRadius, Renvaren.Drawing.RegionQuadrant.BottomRight);

				if ((corners & Renvaren.Drawing.RoundedCornerStyles.BottomLeft) == Renvaren.Drawing.RoundedCornerStyles.BottomLeft)
					Calculate(region, r.Left, r.Bottom - m_roundRadius, Renvaren.Drawing.RegionQuadrant.BottomLeft);

				return region;
			}
			return null;
		}

		private void Calculate(Region finalRegion, int posX, int posY, Renvaren.Drawing.RegionQuadrant quadrant)
		{
			// The cached region is shared, so it is moved into place, subtracted and moved back;
			// without the reverse translate it would stay offset for the next corner or call.
			Region transReg = m_regions[(int)quadrant];

			transReg.Translate(posX, posY);
			finalRegion.Exclude(transReg);
			transReg.Translate(-posX, -posY);            
		}
	}


    internal class BitmapItem : BaseCaheItem
	{
		protected Bitmap m_bmp;
		protected Color m_backColor;
		/// <summary>
		/// Long side of the triangle in pixels; zero means unset and makes Equal fail.
		/// </summary>
		protected int m_size;

		public BitmapItem():base()
		{
			m_type = CacheItemType.Bitmap;
		}

		public BitmapItem(int width, Color backC):base()
		{
			m_size = width;
			m_backColor = backC;
			m_type = CacheItemType.Bitmap;
		}

		public BitmapItem(int width, Color backC, CacheItemType type)
		{
			m_size = width;
			m_backColor = backC;
			m_type = type;
		}

		public override void Free() 
		{
			if(m_bmp != null)
			{
                m_bmp.Dispose();
				m_bmp = null;
			}
		}
		
		/// <summary>
		/// item must be a BitmapItem, or the cast throws InvalidCastException.
		/// </summary>
		public override bool Equal(BaseCaheItem item)
		{
			return m_size > 0 && m_size == ((BitmapItem)item).m_size && m_backColor == ((BitmapItem)item).m_backColor;
		}

		public bool Equal(int size, Color backC)
		{
			return m_size > 0 && m_size == size && backC == m_backColor;
		}


		#region Triangle bitmaps
		public unsafe Bitmap TriangleBmp
		{
			get
			{
				// Built once and cached; a size below 2 returns null, since the short side would
				// be zero pixels.
				if (m_bmp == null && m_size > 1)
				{
					uint color = (uint)m_backColor.ToArgb();

					if (m_type == CacheItemType.TriangleLeft || m_type == CacheItemType.TriangleRight)
					{
						// Left and right triangles are m_size tall and half as wide; m_size 10
						// gives a bitmap 5 wide and 10 tall.
						int height =  m_size;
						int width = height / 2;
						
						m_bmp = Renvaren.Drawing.BitmapEx.Create(width, height, Renvaren.Drawing.PixelFormatEx.Format32bppArgb);
						// A failed create leaves m_bmp null, so the next access tries again.
						if(m_bmp == null)
							return null;

						BitmapData data = m_bmp.LockBits(new System.Drawing.Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
						uint* p = (uint*)data.Scan0.ToPointer();
						// Stride is in bytes; dividing by 4 gives the step in 32-bit pixels from
						// one row to the next.
						int stride = data.Stride / 4;
						// Both operands are int, so m_size 10 gives 10 / 10 = 1 and m_size 11
						// gives 11 / 10 = 1.
						double slope = height / (2 * width);

						// Right triangles walk columns left to right from the wide base; left
						// triangles start at the last column and walk leftwards, mirroring the
						// shape.
						int direction = 1;
						if (m_type == CacheItemType.TriangleLeft)
						{
							p += width - 1;
							direction = -1;
						}

						// Each pass fills one pixel column top to bottom: a transparent band, one
						// blended edge pixel, the solid span, another edge pixel and a bottom
						// transparent band. The outer bands grow by rowI, so the span narrows
						// towards the tip.
						for (int row = 0; row < width; row++)
						{
							// Edge depth is sampled at the column centre; with slope 1, column 2
							// gives pSlope 2.5, rowI 2 and opacity 255 - 127 = 128.
							double pSlope = (row + 0.5) * slope;
							int rowI = (int)pSlope;
							uint opacity = 255 - (uint)((pSlope % 1) * 255);
							uint* column = p + (row * direction);
							int i = 0;

							for (; i < rowI; i++)
								column[i * stride] = 0x000;
                            
							// Edge pixels keep the background RGB but replace its alpha with the
							// computed opacity.
							uint alphaColor = (opacity << 24) & 0xFF000000 | color & 0x00FFFFFF;
                            
							column[i++ * stride] = alphaColor;
                            
							for (; i < height - (rowI + 1); i++)
								column[i * stride] = color;
                            
							column[i++ * stride] = alphaColor;
                            
							for (; i < height; i++)
								column[i * stride] = 0x000;
						}
						
						m_bmp.UnlockBits(data);

					}
					else
					{
						// Up, down and any other type get a triangle m_size wide and half as tall,
						// filled row by row instead of column by column.
						int width = m_size;
						int height = width / 2;
						
						m_bmp = Renvaren.Drawing.BitmapEx.Create(width, height, Renvaren.Drawing.PixelFormatEx.Format32bppArgb);
						if (m_bmp == null)
							return null;
						
						BitmapData data = m_bmp.LockBits(new System.Drawing.Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
						uint* p = (uint*)data.Scan0.ToPointer();
						int stride = data.Stride / 4;
						double slope = width / (2 * height);
						
						// Up triangles start at the bottom row and walk upwards with a negated
						// stride, so the widest row ends up at the bottom; every other type keeps
						// the wide row at the top.
						if (m_type == CacheItemType.TriangleUp)
						{
							p += stride * (height - 1);
							stride *= -1;
						}

						// Same band layout as the column case, laid along each row from left to
						// right.
						for (int row = 0; row < height; row++)
						{
							double pSlope = (row + 0.5) * slope;
							int rowI = (int)pSlope;
							uint opacity = 255 - (uint)((pSlope % 1) * 255);
							uint* column = p;
							int i = 0;

							for (; i < rowI; i++)
								column[i] = 0x000;
                            
							uint alphaColor = (opacity << 24) & 0xFF000000 | color & 0x00FFFFFF;
                            
							column[i++] = alphaColor;

							for (; i < width - (rowI + 1); i++)
								column[i] = color;
                            
							column[i++] = alphaColor;
                            
							for (; i < width; i++)
								column[i] = 0x000;
                            
							p += stride;
						}

						m_bmp.UnlockBits(data);
					}
				}
				return m_bmp;
			}
		}
		#endregion
	}

	internal class CornerBitmapItem : BitmapItem
	{
		Color m_borderColor;
		int m_borderWidth;
		protected int m_roundRadius;


		public CornerBitmapItem(int roundRadius, int borderW, Color borderC, Color backC):base()
		{
			m_type = CacheItemType.CornerBitmap;
			m_borderColor = borderC;
			m_backColor = backC;
			// Border width is clamped to the radius, so any requested width at or above the radius
			// is stored as the radius itself.
			m_borderWidth = (borderW > roundRadius) ? roundRadius : borderW;
			m_roundRadius = roundRadius;
		}
		
		public int RoundRadius
		{
			get{return m_roundRadius;}
		}
		
		public override bool Equal(BaseCaheItem item)
		{
			// Only items without a size take part: another item type, or this item having m_size
			// set, never matches.
			if(m_size > 0 || !(item is CornerBitmapItem))
				return false;
			
			if(m_roundRadius != ((CornerBitmapItem)item).m_roundRadius)
				return false;
			
			if (m_borderWidth != ((CornerBitmapItem)item).m_borderWidth && m_roundRadius > ((CornerBitmapItem)item).m_borderWidth)
				return false;

			if(m_borderColor != ((CornerBitmapItem)item).m_borderColor)
				return false;
			
			return m_backColor == ((CornerBitmapItem)item).m_backColor;
		}

		/// <summary>
		/// A requested border width at or above the radius is accepted, because it would have been
		/// clamped on construction; with radius 6 and a stored width of 6, a request for 9 matches.
		/// </summary>
		public bool Equal(int roundRadius, int borderW, Color borderC, Color backC)
		{
			if(m_roundRadius != roundRadius)
				return false;

			if(borderW != m_borderWidth && borderW < m_roundRadius)
				return false;

			if(borderC != m_borderColor)
				return false;

			return backC == m_backColor;
		}

		/// <summary>
		/// Built through CircleDraw on first access and cached until Free.
		/// </summary>
		public System.Drawing.Bitmap CornerBmp
		{
			get
			{
				if(m_bmp == null)
					m_bmp = Renvaren.Drawing.CircleDraw.CreateCornerTemplateBmp(m_roundRadius, m_backColor, m_borderColor, m_borderWidth);
				return m_bmp;
			}
		}
	}
}
