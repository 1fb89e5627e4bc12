// Stand-in for missing internal helpers of the Renvaren UI toolkit: native-method facade (no native calls
// under Mono), back buffer, touch scrolling, XML (de)serialization helpers, platform enum, template action
// events, binding helper, page indicator, scroll animation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Renvaren.Controls;
using Renvaren.UIElements.Controls;

namespace Renvaren.UIElements
{
	public enum ePlatforms { Desktop, PocketPC, Smartphone }

	public delegate bool DecodeXmlPropertyDelegate(string name, string value, object userParam, bool isAttribute);
	public delegate object StringToObjectDelegate(string value);
	internal delegate void ScrollPostPaintDescriptorHandler(UIPaintEventArgs e, Point origin);

	/// <summary>Window-system calls the toolkit makes; under Mono the WinForms equivalents answer.</summary>
	internal static class NativeMethods
	{
		internal enum WM : uint
		{
			WM_SETFOCUS = 0x0007,
			WM_KEYDOWN = 0x0100,
			WM_KEYUP = 0x0101,
			WM_CHAR = 0x0102
		}

		internal delegate IntPtr WndProcDelegate(IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam);

		internal static bool UnderCE { get { return Environment.OSVersion.Platform == PlatformID.WinCE; } }
		internal static bool ShiftState { get { return (Control.ModifierKeys & Keys.Shift) != 0; } }

		internal static IntPtr GetParent(IntPtr hWnd)
		{
			Control c = Control.FromHandle(hWnd);
			return c != null && c.Parent != null ? c.Parent.Handle : IntPtr.Zero;
		}

		/// <summary>No device context is handed out; callers fall back to Control.CreateGraphics.</summary>
		internal static IntPtr GetDC(IntPtr hWnd) { return IntPtr.Zero; }
		internal static int ReleaseDC(IntPtr hWnd, IntPtr hDC) { return 0; }
		internal static bool SetViewportOrgEx(IntPtr hDC, int x, int y, IntPtr prev) { return false; }
		/// <summary>Tap-and-hold gesture of the device; a mouse has the right button instead.</summary>
		internal static bool RecognizeGesture(IntPtr hWnd, int x, int y) { return false; }
		internal static Keys PeekKeyMsg(IntPtr hWnd) { return Keys.None; }
		internal static Keys CheckKeyState(params Keys[] keys) { return Keys.None; }

		internal static IntPtr CallWindowProc(IntPtr prev, IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam)
		{
			return IntPtr.Zero;
		}
	}

	public enum AdornmentType { None, UpArrow, DownArrow, LeftArrow, RightArrow }

	internal enum ScrollerPropery { LargeChange, SmallChange }

	/// <summary>Copies a range of a collection onto itself (like Array.Copy, overlapping allowed).</summary>
	internal static class UITemplateCollection
	{
		internal static void Copy(UIBaseElementCollection src, int srcIndex, UIBaseElementCollection dst, int dstIndex, int count)
		{
			object[] items = new object[count];
			for (int i = 0; i < count; i++) items[i] = src.InnerListInternal[srcIndex + i];
			for (int i = 0; i < count; i++) dst.InnerListInternal[dstIndex + i] = items[i];
		}
	}

	/// <summary>Window-region helpers of the device; the clip of a Graphics answers here.</summary>
	internal static class HDCApi
	{
		internal struct RECT
		{
			public Rectangle Rect;
			public RECT(Rectangle r) { Rect = r; }
		}
		internal static int RectVisible(IntPtr hdc, ref RECT r) { return 1; }
	}

	/// <summary>Scrolling of the pixels already drawn; not done here, the caller repaints the whole area.</summary>
	internal static class ScrollDCApi
	{
		internal static bool ScrollDC(Graphics g, int dx, int dy, Rectangle scroll, Rectangle clip, out Rectangle update)
		{
			update = clip;
			return false;
		}
	}

	/// <summary>Stock objects (colours, fonts, images) named in a UI XML file.</summary>
	internal class XmlObjects : Dictionary<string, object>
	{
		public static implicit operator object[](XmlObjects o)
		{
			object[] a = new object[o.Count];
			o.Values.CopyTo(a, 0);
			return a;
		}

		internal void ClearAndDispose()
		{
			foreach (object o in Values)
				if (o is IDisposable) ((IDisposable)o).Dispose();
			Clear();
		}
	}

	internal class ConverterItem
	{
		internal ConverterItem(string name, Func<object, string> convert) { Name = name; m_convert = convert; }
		private readonly Func<object, string> m_convert;
		public string Name { get; private set; }
		public string ConvertToString(object value) { return m_convert(value); }
	}

	/// <summary>Turns property values into XML strings and collects the images they refer to.</summary>
	internal class UIWriterHelper
	{
		private readonly List<object> m_images = new List<object>();
		private readonly Dictionary<Type, ConverterItem> m_converters = new Dictionary<Type, ConverterItem>();

		public UIWriterHelper()
		{
			m_converters[typeof(Color)] = new ConverterItem("Color", v => ColorTranslator.ToHtml((Color)v));
			m_converters[typeof(Thickness)] = new ConverterItem("Thickness", v => v.ToString());
			m_converters[typeof(Size)] = new ConverterItem("Size", v => string.Format(CultureInfo.InvariantCulture, "{0},{1}", ((Size)v).Width, ((Size)v).Height));
			m_converters[typeof(Point)] = new ConverterItem("Point", v => string.Format(CultureInfo.InvariantCulture, "{0},{1}", ((Point)v).X, ((Point)v).Y));
			m_converters[typeof(int)] = new ConverterItem("Int", v => ((int)v).ToString(CultureInfo.InvariantCulture));
		}

		public void ClearImageList() { m_images.Clear(); }
		public void WriteImageCollection(UIWriter writer, float xScale, float yScale) { }
		public bool TryGetValue(Type t, out ConverterItem ci) { return m_converters.TryGetValue(t, out ci); }

		public string ToString(object value)
		{
			if (value == null) return string.Empty;
			ConverterItem ci;
			if (m_converters.TryGetValue(value.GetType(), out ci))
				return ci.ConvertToString(value);
			TypeConverter tc = TypeDescriptor.GetConverter(value);
			return tc != null && tc.CanConvertTo(typeof(string)) ? tc.ConvertToInvariantString(value) : value.ToString();
		}

		public string WriteImageRef(object image)
		{
			int i = m_images.IndexOf(image);
			if (i < 0) { m_images.Add(image); i = m_images.Count - 1; }
			return "#" + i.ToString(CultureInfo.InvariantCulture);
		}
	}

	/// <summary>Turns XML strings back into property values.</summary>
	internal class UIReaderHelper
	{
		private readonly UIReader m_reader;
		internal readonly Dictionary<string, StringToObjectDelegate> m_backConvertors = new Dictionary<string, StringToObjectDelegate>();

		public UIReaderHelper(UIReader reader)
		{
			m_reader = reader;
			m_backConvertors["Color"] = v => ColorTranslator.FromHtml(v);
			m_backConvertors["Thickness"] = v => new Thickness(v);
			m_backConvertors["Int"] = v => int.Parse(v, CultureInfo.InvariantCulture);
		}

		public object ToObject(Type t, string value)
		{
			if (t == typeof(string)) return value;
			if (t == typeof(Color)) return ColorTranslator.FromHtml(value);
			if (t == typeof(Thickness)) return new Thickness(value);
			if (t.IsEnum) return Enum.Parse(t, value);
			TypeConverter tc = TypeDescriptor.GetConverter(t);
			if (tc != null && tc.CanConvertFrom(typeof(string)))
				return tc.ConvertFromInvariantString(value);
			return null;
		}
	}

	/// <summary>Extensions standing in for members of UIWriter/UIReader the code calls but does not declare.</summary>
	internal static class UIXmlExtensions
	{
		private static readonly UIWriterHelper s_writer = new UIWriterHelper();

		internal static string ToString(this UIWriter writer, object value)
		{
			return writer.m_helper.ToString(value);
		}

		internal static void WriteType(this UIWriter writer, object value)
		{
			Type t = value.GetType();
			writer.WriteAttributeString("Assembly", t.Assembly.GetName().Name);
			writer.WriteAttributeString("Type", t.FullName);
		}

		internal static object ParseValue(this UIReader reader, Type t, string value)
		{
			return reader.m_helper.ToObject(t, value);
		}

		/// <summary>Scales a design-time pixel value to the screen's DPI.</summary>
		internal static int DPIScaleX(this int x) { return Constants.DPIScaleX(x); }
		internal static int DPIScaleY(this int y) { return Constants.DPIScaleY(y); }
	}

	/// <summary>String/type conversions of the UI XML files.</summary>
	internal static class TypeConverterEx
	{
		internal static string ColorToString(Color c) { return ColorTranslator.ToHtml(c); }
		internal static object ToColor(object s) { return s is string ? (object)ColorTranslator.FromHtml((string)s) : s as Color?; }
		internal static string FontToString(Font f) { return f == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", f.Name, f.Size, (int)f.Style); }
		internal static Font ToFont(string s) { return DVConversion.FontFromString(s); }
		internal static Size ToSize(string s) { return DVConversion.SizeFromString(s); }
		internal static object ToUnknownType(PropertyDescriptor pd, string s)
		{
			TypeConverter tc = pd.Converter;
			return tc != null && tc.CanConvertFrom(typeof(string)) ? tc.ConvertFromInvariantString(s) : null;
		}
	}

	internal static class DVConversion
	{
		private static int[] Ints(string s)
		{
			string[] p = s.Split(',');
			int[] v = new int[p.Length];
			for (int i = 0; i < p.Length; i++) v[i] = int.Parse(p[i].Trim(), CultureInfo.InvariantCulture);
			return v;
		}
		internal static Font FontFromString(string s)
		{
			string[] p = s.Split(',');
			float size = p.Length > 1 ? float.Parse(p[1].Trim(), CultureInfo.InvariantCulture) : 9f;
			FontStyle st = p.Length > 2 ? (FontStyle)int.Parse(p[2].Trim(), CultureInfo.InvariantCulture) : FontStyle.Regular;
			return new Font(p[0].Trim(), size, st);
		}
		internal static Point PointFromString(string s) { int[] v = Ints(s); return new Point(v[0], v[1]); }
		internal static Size SizeFromString(string s) { int[] v = Ints(s); return new Size(v[0], v[1]); }
		internal static Rectangle RectangleFromString(string s) { int[] v = Ints(s); return new Rectangle(v[0], v[1], v[2], v[3]); }
	}

	/// <summary>Drawing of a saved background bitmap.</summary>
	internal static class VirtualBitmapGraphicsExtensions
	{
		internal static void DrawImageEx(this Graphics g, VirtualBitmap bmp, int x, int y, Rectangle src)
		{
			if (bmp.Bitmap != null)
				g.DrawImage(bmp.Bitmap, new Rectangle(x, y, src.Width, src.Height), src, GraphicsUnit.Pixel);
		}
	}

	public interface ITouchGestures
	{
		bool IsTouchGestureEnabled(UIMouseEventArgs e, GestureDirection gesture);
		void OnMouseGestureStarted(UIMouseEventArgs e, GestureDirection gesture);
	}

	/// <summary>Chooses the template of a list row.</summary>
	public abstract class DataTemplateSelector
	{
		public abstract UIControl SelectTemplate(UIBaseListView list, object item, int index);
	}

	/// <summary>Dots that show the page of a paged scroll view.</summary>
	public class UIPageIndicator : UIScrollIndicator
	{
		public UIPageIndicator(Orientation orientation) : base(orientation) { }
	}

	/// <summary>Moves a scroll view to a position over a time.</summary>
	internal class ScrollAnimationHelper
	{
		private readonly uint m_time;
		private UIScrollView m_view;
		private Point m_target;

		public ScrollAnimationHelper(uint time) { m_time = time; }

		public void AnimateElement(UIScrollView view, Point target)
		{
			m_view = view;
			m_target = target;
		}

		public void DoAnimation()
		{
			if (m_view != null)
				m_view.SetScrollPosition(m_target, ScrollType.End);
		}
	}
}

namespace Renvaren.UIElements
{
	public enum ElementAction { Click, MouseDown, MouseUp, MouseDrag, KeyDown, KeyUp, KeyPress }

	public delegate void UITemplateActionEventHandler(object sender, UITemplateActionEventArgs e);

	/// <summary>A click or key on an element drawn from a template.</summary>
	public class UITemplateActionEventArgs : EventArgs
	{
		public UITemplateActionEventArgs(ElementAction action, UIMouseEventArgs e) { Action = action; MouseArgs = e; }
		public UITemplateActionEventArgs(ElementAction action, KeyEventArgs e) { Action = action; KeyArgs = e; }
		public UITemplateActionEventArgs(ElementAction action, KeyPressEventArgs e) { Action = action; KeyPressArgs = e; }
		public ElementAction Action { get; private set; }
		public UIMouseEventArgs MouseArgs { get; private set; }
		public KeyEventArgs KeyArgs { get; private set; }
		public KeyPressEventArgs KeyPressArgs { get; private set; }
	}

}

namespace Renvaren.UIElements.Internals
{
	/// <summary>Shared corner bitmaps and regions of rounded elements, counted by the elements using them.</summary>
	internal static class RoundCornerCache
	{
		private static readonly Dictionary<short, BaseCaheItem> s_items = new Dictionary<short, BaseCaheItem>();
		private static short s_next = 1;

		internal static BaseCaheItem Get(short id)
		{
			BaseCaheItem i;
			return s_items.TryGetValue(id, out i) ? i : null;
		}

		internal static short BitmapAddRef(int radius, int border, Color borderColor, Color backColor)
		{
			foreach (KeyValuePair<short, BaseCaheItem> kv in s_items)
			{
				CornerBitmapItem c = kv.Value as CornerBitmapItem;
				if (c != null && c.Equal(radius, border, borderColor, backColor))
				{
					c.m_refCount++;
					return kv.Key;
				}
			}
			CornerBitmapItem item = new CornerBitmapItem(radius, border, borderColor, backColor);
			item.m_refCount = 1;
			short id = s_next++;
			if (s_next <= 0) s_next = 1;
			s_items[id] = item;
			return id;
		}

		internal static bool IsValidBitmap(short id, int radius, int border, Color borderColor, Color backColor)
		{
			CornerBitmapItem c = Get(id) as CornerBitmapItem;
			return c != null && c.Equal(radius, border, borderColor, backColor);
		}

		internal static void DelRef(ref short id)
		{
			BaseCaheItem i = Get(id);
			if (i != null && --i.m_refCount <= 0)
			{
				i.Free();
				s_items.Remove(id);
			}
			id = 0;
		}

		/// <summary>Region of rect with the given corners rounded, limited to clip.</summary>
		internal static Region CreateRoundClipRegion(Rectangle rect, Rectangle clip, ref short regionId, int border, short radius, Renvaren.Drawing.RoundedCornerStyles style)
		{
			int r = Math.Max(1, (int)radius);
			int d = Math.Min(2 * r, Math.Min(rect.Width, rect.Height));
			if (d <= 1 || rect.Width <= 0 || rect.Height <= 0)
				return null;
			using (System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath())
			{
				bool tl = (style & Renvaren.Drawing.RoundedCornerStyles.TopLeft) != 0, tr = (style & Renvaren.Drawing.RoundedCornerStyles.TopRight) != 0;
				bool br = (style & Renvaren.Drawing.RoundedCornerStyles.BottomRight) != 0, bl = (style & Renvaren.Drawing.RoundedCornerStyles.BottomLeft) != 0;
				if (tl) p.AddArc(rect.X, rect.Y, d, d, 180, 90); else p.AddLine(rect.X, rect.Y, rect.X, rect.Y);
				if (tr) p.AddArc(rect.Right - d, rect.Y, d, d, 270, 90); else p.AddLine(rect.Right, rect.Y, rect.Right, rect.Y);
				if (br) p.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90); else p.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
				if (bl) p.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90); else p.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);
				p.CloseFigure();
				Region reg = new Region(p);
				if (!clip.IsEmpty) reg.Intersect(clip);
				return reg;
			}
		}
	}

	/// <summary>Drag scrolling of a scroll view: the content follows the finger (mouse) while it is down.</summary>
	internal class TouchScrollHelper : IDisposable
	{
		private static int s_active;
		private readonly UIScrollView m_view;
		private readonly ScrollDirection m_direction;
		private Point m_startMouse, m_startScroll;
		private bool m_scrolling, m_vertical, m_horizontal;

		public event EventHandler ScrollFinished;

		public TouchScrollHelper(UIScrollView view, ScrollDirection direction, int friction)
		{
			m_view = view;
			m_direction = direction;
		}

		public static bool NoActiveScrollers { get { return s_active == 0; } }
		public bool IsScrolling { get { return m_scrolling; } }
		public bool IsScrollingVertically { get { return m_scrolling && m_vertical; } }
		public bool IsScrollingHorizontally { get { return m_scrolling && m_horizontal; } }

		public void OnGestureStarted(UIMouseEventArgs e, GestureDirection gesture)
		{
			m_startMouse = e.Location;
			m_startScroll = m_view.ScrollPosition;
			m_vertical = (m_direction & ScrollDirection.Vertical) != 0;
			m_horizontal = (m_direction & ScrollDirection.Horizontal) != 0;
			if (m_direction == ScrollDirection.BothSingle)
			{
				m_vertical = (gesture & GestureDirection.VerticalTouch) != 0;
				m_horizontal = !m_vertical;
			}
			if (!m_scrolling) { m_scrolling = true; s_active++; }
		}

		public void OnContinueScroll(UIMouseEventArgs e, GestureDirection gesture)
		{
			OnGestureStarted(e, gesture);
		}

		public void OnMouseMove(UIMouseEventArgs e)
		{
			if (!m_scrolling) return;
			Point p = m_startScroll;
			if (m_horizontal) p.X = m_startScroll.X - (e.Location.X - m_startMouse.X);
			if (m_vertical) p.Y = m_startScroll.Y - (e.Location.Y - m_startMouse.Y);
			m_view.SetScrollPosition(p, ScrollType.Scroll);
		}

		/// <summary>On release the content settles inside the document (a drag past its end springs back).</summary>
		public void OnMouseUp(UIMouseEventArgs e)
		{
			m_view.SetScrollPosition(m_view.ScrollPosition, ScrollType.End);
			Close(true);
		}

		public void StopCurrentScroll() { Close(false); }
		public void OnDocumentSizeChanged() { }

		/// <summary>Ends the scroll; ScrollFinished comes while this scroller still counts as active, so the view's StopScroll lets it go.</summary>
		public void Close(bool notify)
		{
			if (notify && ScrollFinished != null)
				ScrollFinished(this, EventArgs.Empty);
			if (m_scrolling) { m_scrolling = false; s_active--; }
		}

		public void Dispose() { Close(false); }
	}

	/// <summary>Tells a tap from a drag: the mouse must move more than the threshold to start a gesture.</summary>
	internal class TouchScrollGesture
	{
		private Point m_down, m_last;

		public TouchScrollGesture(int threshold) { MoveTreshold = threshold; }

		public int MoveTreshold { get; set; }
		public bool IsMouseDown { get; set; }
		public GestureDirection HasTouchMove { get; set; }
		/// <summary>The scroll the finger asks for since the press (the content follows the finger: down minus now).</summary>
		public Point MoveVector { get { return new Point(m_down.X - m_last.X, m_down.Y - m_last.Y); } }

		public void MouseDown(int x, int y)
		{
			m_down = m_last = new Point(x, y);
			IsMouseDown = true;
			HasTouchMove = GestureDirection.None;
		}

		public void Add(int x, int y, bool test)
		{
			m_last = new Point(x, y);
			int dx = Math.Abs(x - m_down.X), dy = Math.Abs(y - m_down.Y);
			if (HasTouchMove == GestureDirection.None && (dx > MoveTreshold || dy > MoveTreshold))
				HasTouchMove = GestureDirection.TouchMove | (dy >= dx ? GestureDirection.VerticalTouch : GestureDirection.HorizontalTouch);
		}
	}
}

namespace Renvaren.UIElements.Controls
{
	/// <summary>Off-screen buffer the controls paint into; none is used here, the controls paint directly.</summary>
	internal class VirtualBackBuffer
	{
		public Image GetImage(UIElementControl c) { return null; }
		public Graphics GetGraphics(UIElementControl c) { return c.CreateGraphics(); }
	}

	internal static class VirtualBackBufferManager
	{
		public static VirtualBackBuffer GetBackBuffer(string name) { return null; }
	}
}

namespace Renvaren.UIElements.Binding
{
	internal static class BindingHelper
	{
		/// <summary>Value of a (dotted) member of the current item of a binding manager.</summary>
		internal static object GetPropertyValue(BindingManagerBase manager, string member, object current)
		{
			object o = current;
			foreach (string part in member.Split('.'))
			{
				if (o == null) return null;
				PropertyDescriptor pd = TypeDescriptor.GetProperties(o).Find(part, true);
				if (pd == null) return null;
				o = pd.GetValue(o);
			}
			return o;
		}
	}
}

namespace Renvaren.UIElements.SmartGrid
{
	internal enum ToolTipType { Small, Dots }

	/// <summary>
	/// The grid the SmartGrid cell classes belong to is missing (those classes stay out of the build);
	/// this holds only what Drawing.Utility.DrawToolTip reads from it.
	/// </summary>
	internal class UISmartGrid
	{
		internal static int DefaultTooltipWidth { get { return 8; } }
		internal bool RightToLeft { get; set; }
		internal ToolTipType ToolTipType { get; set; }
		internal void AddTooltipArea(Rectangle area, string text, bool wholeCell) { }
	}
}
