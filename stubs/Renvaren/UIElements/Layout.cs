// Stand-in for the missing layout types of the Renvaren UI toolkit (Renvaren.UIElements):
// Thickness, ElementLayout, GridLinePosition, GridLocation, FloatSize.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Renvaren.UIElements
{
	/// <summary>Left/top/right/bottom distances (margins, paddings, border widths).</summary>
	[Serializable]
	public struct Thickness
	{
		public static readonly Thickness Empty = new Thickness(0);
		private int m_left, m_top, m_right, m_bottom;

		public Thickness(int all) : this(all, all, all, all) { }
		public Thickness(double all) : this((int)all) { }
		public Thickness(float all) : this((int)all) { }
		public Thickness(int leftRight, int topBottom) : this(leftRight, topBottom, leftRight, topBottom) { }
		public Thickness(int left, int top, int right, int bottom)
		{
			m_left = left; m_top = top; m_right = right; m_bottom = bottom;
		}
		/// <summary>From "all", "leftRight,topBottom" or "left,top,right,bottom".</summary>
		public Thickness(string s) : this(0)
		{
			FromShortString(s);
		}

		public int Left { get { return m_left; } set { m_left = value; } }
		public int Top { get { return m_top; } set { m_top = value; } }
		public int Right { get { return m_right; } set { m_right = value; } }
		public int Bottom { get { return m_bottom; } set { m_bottom = value; } }
		[Browsable(false)]
		public int Horizontal { get { return m_left + m_right; } }
		[Browsable(false)]
		public int Vertical { get { return m_top + m_bottom; } }
		[Browsable(false)]
		public bool IsEmpty { get { return m_left == 0 && m_top == 0 && m_right == 0 && m_bottom == 0; } }

		public void Scale(float dx, float dy)
		{
			m_left = (int)(m_left * dx); m_right = (int)(m_right * dx);
			m_top = (int)(m_top * dy); m_bottom = (int)(m_bottom * dy);
		}

		public Rectangle Deflate(Rectangle r)
		{
			return new Rectangle(r.X + m_left, r.Y + m_top, Math.Max(0, r.Width - Horizontal), Math.Max(0, r.Height - Vertical));
		}

		public void FromShortString(string s)
		{
			if (string.IsNullOrEmpty(s))
			{
				this = Empty;
				return;
			}
			string[] p = s.Split(',');
			int[] v = new int[p.Length];
			for (int i = 0; i < p.Length; i++)
				v[i] = int.Parse(p[i].Trim(), CultureInfo.InvariantCulture);
			if (v.Length == 1) this = new Thickness(v[0]);
			else if (v.Length == 2) this = new Thickness(v[0], v[1]);
			else this = new Thickness(v[0], v[1], v[2], v[3]);
		}

		/// <summary>Adds this thickness and a border on every side to a size.</summary>
		public void Inflate(ref Size sz, int border)
		{
			sz.Width += Horizontal + 2 * Math.Max(0, border);
			sz.Height += Vertical + 2 * Math.Max(0, border);
		}

		/// <summary>The four values as a rectangle (X=left, Y=top, Width=right, Height=bottom).</summary>
		public Rectangle ToRectangle()
		{
			return new Rectangle(m_left, m_top, m_right, m_bottom);
		}

		/// <summary>The area inside this thickness and a border of an element of the given size.</summary>
		public Rectangle ToRectangle(Size size, int border)
		{
			border = Math.Max(0, border);
			return new Rectangle(m_left + border, m_top + border, Math.Max(0, size.Width - Horizontal - 2 * border), Math.Max(0, size.Height - Vertical - 2 * border));
		}

		public string ToShortString(float dx, float dy)
		{
			Thickness t = this;
			t.Scale(dx, dy);
			return t.ToString();
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", m_left, m_top, m_right, m_bottom);
		}

		public static bool operator ==(Thickness a, Thickness b) { return a.m_left == b.m_left && a.m_top == b.m_top && a.m_right == b.m_right && a.m_bottom == b.m_bottom; }
		public static bool operator !=(Thickness a, Thickness b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is Thickness && (Thickness)obj == this; }
		public override int GetHashCode() { return m_left ^ (m_top << 8) ^ (m_right << 16) ^ (m_bottom << 24); }

		public static implicit operator System.Windows.Forms.Padding(Thickness t)
		{
			return new System.Windows.Forms.Padding(t.m_left, t.m_top, t.m_right, t.m_bottom);
		}
	}

	public enum DockLayout { None, Fill }

	/// <summary>Size with float parts.</summary>
	[Serializable]
	public struct FloatSize
	{
		public float Width, Height;
		public FloatSize(float width, float height) { Width = width; Height = height; }
		public static implicit operator Size(FloatSize s) { return new Size((int)s.Width, (int)s.Height); }
	}

	/// <summary>
	/// How an element sits in the area its parent gives it: horizontal/vertical alignment, margin and size.
	/// Left/Top/Right/Bottom keep the size and stick to that side (plus margin), Center centres it,
	/// Stretch fills the area less the margins; an element stretched only vertically keeps a stored height (the
	/// designer files store a Stretch/Stretch element's filled size, but 640x40 for 036's and 028's Center/Stretch captions).
	/// </summary>
	[Serializable]
	public struct ElementLayout
	{
		public static readonly ElementLayout Empty = new ElementLayout();
		private HAlignment m_h;
		private VAlignment m_v;
		private Thickness m_margin;
		private int m_width, m_height;

		public ElementLayout(HAlignment h, VAlignment v, int left, int top, int right, int bottom, int width, int height)
		{
			m_h = Normalize(h); m_v = Normalize(v);
			m_margin = new Thickness(left, top, right, bottom);
			m_width = width; m_height = height;
		}
		public ElementLayout(HAlignment h, VAlignment v, double left, double top, double right, double bottom, double width, double height)
			: this(h, v, (int)left, (int)top, (int)right, (int)bottom, (int)width, (int)height) { }
		public ElementLayout(HAlignment h, VAlignment v, float left, float top, float right, float bottom, float width, float height)
			: this(h, v, (int)left, (int)top, (int)right, (int)bottom, (int)width, (int)height) { }
		public ElementLayout(HAlignment h, VAlignment v, Thickness margin, Size size)
		{
			m_h = Normalize(h); m_v = Normalize(v); m_margin = margin; m_width = size.Width; m_height = size.Height;
		}
		public ElementLayout(HAlignment h, VAlignment v, Thickness margin, FloatSize size) : this(h, v, margin, (Size)size) { }
		public ElementLayout(Rectangle bounds)
			: this(HAlignment.Left, VAlignment.Top, bounds.X, bounds.Y, 0, 0, bounds.Width, bounds.Height) { }
		/// <summary>Fill stretches over the whole area; None is the default layout.</summary>
		public ElementLayout(DockLayout dock)
			: this(dock == DockLayout.Fill ? HAlignment.Stretch : HAlignment.Left, dock == DockLayout.Fill ? VAlignment.Stretch : VAlignment.Top, 0, 0, 0, 0, 0, 0) { }
		public ElementLayout(int dock) : this((DockLayout)dock) { }

		internal static HAlignment Normalize(HAlignment h)
		{
			switch (h)
			{
				case HAlignment.Fill: case HAlignment.ForceFit: case HAlignment.Bounds: case HAlignment.Float: return HAlignment.Stretch;
				case HAlignment.Near: return HAlignment.Left;
			}
			return h;
		}
		internal static VAlignment Normalize(VAlignment v)
		{
			switch (v)
			{
				case VAlignment.Fill: case VAlignment.ForceFit: case VAlignment.Bounds: case VAlignment.Float: return VAlignment.Stretch;
				case VAlignment.Middle: return VAlignment.Center;
				case VAlignment.None: return VAlignment.Top;
				case VAlignment.Far: return VAlignment.Bottom;
			}
			return v;
		}

		public HAlignment HorizontalAlignment { get { return m_h; } set { m_h = Normalize(value); } }
		public VAlignment VerticalAlignment { get { return m_v; } set { m_v = Normalize(value); } }
		public Thickness Margin { get { return m_margin; } set { m_margin = value; } }
		public int Width { get { return m_width; } set { m_width = value; } }
		public int Height { get { return m_height; } set { m_height = value; } }
		public Size Size { get { return new Size(m_width, m_height); } }
		public Point Location { get { return new Point(m_margin.Left, m_margin.Top); } }
		public bool ContainStretch { get { return m_h == HAlignment.Stretch || m_v == VAlignment.Stretch; } }
		public bool IsEmpty { get { return this == Empty; } }

		internal bool SetSize(Size sz)
		{
			if (m_width == sz.Width && m_height == sz.Height) return false;
			m_width = sz.Width; m_height = sz.Height;
			return true;
		}

		public Rectangle GetBounds(Size area) { return GetBounds(new Rectangle(Point.Empty, area)); }

		internal void WriteXml(UIWriter writer, string name)
		{
			writer.WriteAttributeString("Layout", ToString());
		}

		public void Scale(float dx, float dy)
		{
			m_margin.Scale(dx, dy);
			m_width = (int)(m_width * dx);
			m_height = (int)(m_height * dy);
		}

		/// <summary>Bounds of the element inside the area given by its parent.</summary>
		public Rectangle GetBounds(Rectangle area)
		{
			int x, y, w = m_width, h = m_height;
			switch (m_h)
			{
				case HAlignment.Right: x = area.Right - m_margin.Right - w; break;
				case HAlignment.Center: x = area.X + m_margin.Left + (area.Width - m_margin.Horizontal - w) / 2; break;
				case HAlignment.Stretch: x = area.X + m_margin.Left; w = Math.Max(0, area.Width - m_margin.Horizontal); break;
				default: x = area.X + m_margin.Left; break;
			}
			switch (m_v)
			{
				case VAlignment.Bottom: y = area.Bottom - m_margin.Bottom - h; break;
				case VAlignment.Center: y = area.Y + m_margin.Top + (area.Height - m_margin.Vertical - h) / 2; break;
				case VAlignment.Stretch: y = area.Y + m_margin.Top; if (h == 0 || m_h == HAlignment.Stretch) h = Math.Max(0, area.Height - m_margin.Vertical); break;
				default: y = area.Y + m_margin.Top; break;
			}
			return new Rectangle(x, y, w, h);
		}

		/// <summary>Grows contentSize so that an element of the given size with this margin fits.</summary>
		internal void EstimateSize(Size fitting, ref Size contentSize)
		{
			int w = (m_h == HAlignment.Stretch ? fitting.Width : m_width) + m_margin.Horizontal;
			int h = (m_v == VAlignment.Stretch ? fitting.Height : m_height) + m_margin.Vertical;
			if (contentSize.Width < w) contentSize.Width = w;
			if (contentSize.Height < h) contentSize.Height = h;
		}

		public static bool operator ==(ElementLayout a, ElementLayout b)
		{
			return a.m_h == b.m_h && a.m_v == b.m_v && a.m_margin == b.m_margin && a.m_width == b.m_width && a.m_height == b.m_height;
		}
		public static bool operator !=(ElementLayout a, ElementLayout b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is ElementLayout && (ElementLayout)obj == this; }
		public override int GetHashCode() { return m_margin.GetHashCode() ^ m_width ^ (m_height << 16); }
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}", m_h, m_v, m_margin, m_width, m_height);
		}
	}

	/// <summary>One row or column of a UIGridPanel: a size in pixels, percent of the panel, or star (share of what is left).</summary>
	[Serializable]
	public class GridLinePosition
	{
		private double m_value;
		private GridLineValueType m_type;
		private bool m_visible = true;

		public GridLinePosition() : this(1, GridLineValueType.Star, true) { }
		public GridLinePosition(double value) : this(value, GridLineValueType.Absolute, true) { }
		public GridLinePosition(double value, GridLineValueType type) : this(value, type, true) { }
		public GridLinePosition(double value, GridLineValueType type, bool visible)
		{
			m_value = value; m_type = type; m_visible = visible;
		}
		public GridLinePosition(int value, GridLineValueType type, bool visible) : this((double)value, type, visible) { }
		public GridLinePosition(float value, GridLineValueType type, bool visible) : this((double)value, type, visible) { }

		public double Value { get { return m_value; } set { m_value = value; } }
		public int NumericValue { get { return (int)m_value; } set { m_value = value; } }
		public GridLineValueType ValueType { get { return m_type; } set { m_type = value; } }
		/// <summary>A hidden line takes no space.</summary>
		public bool Visible { get { return m_visible; } set { m_visible = value; } }
		/// <summary>The line takes the size of its largest element.</summary>
		public bool AutoSize { get; set; }

		internal enum Kind { Absolute, Percent, Star, Auto }

		/// <summary>The callers spell the value types in many ways; this maps each name to its meaning.</summary>
		internal Kind SizeKind
		{
			get
			{
				switch (m_type)
				{
					case GridLineValueType.Percent: case GridLineValueType.Percentage: case GridLineValueType.Percents:
					case GridLineValueType.Percentual:
						return Kind.Percent;
					case GridLineValueType.Star: case GridLineValueType.Relative: case GridLineValueType.Weight:
					case GridLineValueType.Proportional: case GridLineValueType.Fraction: case GridLineValueType.Stretch:
					case GridLineValueType.Weighted: case GridLineValueType.Fill: case GridLineValueType.RelativeMinMax:
					case GridLineValueType.RelativeSpace: case GridLineValueType.Parts: case GridLineValueType.Ratio:
					case GridLineValueType.WEIGHT: case GridLineValueType.Fractional: case GridLineValueType.RelativeMin:
					case GridLineValueType.Factor: case GridLineValueType.ProportionalAdaptive:
						return Kind.Star;
					case GridLineValueType.Auto: case GridLineValueType.Fit: case GridLineValueType.Size:
						return Kind.Auto;
				}
				return Kind.Absolute;
			}
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}", m_value, m_type);
		}
	}

	/// <summary>Cell of an element in a UIGridPanel.</summary>
	[Serializable]
	public struct GridLocation
	{
		public static readonly GridLocation Empty = new GridLocation();
		public int Column, Row;
		private int m_colSpan, m_rowSpan;

		public GridLocation(int column, int row, int columnSpan, int rowSpan)
		{
			Column = column; Row = row; m_colSpan = columnSpan; m_rowSpan = rowSpan;
		}
		public int ColumnSpan { get { return m_colSpan; } set { m_colSpan = value; } }
		public int RowSpan { get { return m_rowSpan; } set { m_rowSpan = value; } }

		public static bool operator ==(GridLocation a, GridLocation b)
		{
			return a.Column == b.Column && a.Row == b.Row && a.m_colSpan == b.m_colSpan && a.m_rowSpan == b.m_rowSpan;
		}
		public static bool operator !=(GridLocation a, GridLocation b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is GridLocation && (GridLocation)obj == this; }
		public override int GetHashCode() { return Column ^ (Row << 8) ^ (m_colSpan << 16) ^ (m_rowSpan << 24); }
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", Column, Row, m_colSpan, m_rowSpan);
		}
	}
}
