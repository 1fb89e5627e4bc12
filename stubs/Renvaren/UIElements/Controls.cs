// Stand-in for the missing controls of the Renvaren UI toolkit (Renvaren.UIElements): UIComboBox (text with a
// drop-down list of items), UIImage (picture with a size mode) and UIProgressBar.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.Drawing;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	/// <summary>The arrow of a combo box.</summary>
	public class UIComboArrow
	{
		public Color TriangleColor { get; set; }
	}

	/// <summary>Shows the selected item; a tap opens the list of items (StringData or DataSource) to pick from.</summary>
	public class UIComboBox : UILabel
	{
		private UIListView m_listView;
		private readonly UIComboArrow m_arrow = new UIComboArrow();
		private string[] m_items = new string[0];
		private IList m_dataItems;
		private int m_selectedIndex = -1;
		private string m_displayMember, m_valueMember;
		private ToolStripDropDown m_dropDown;
		private bool m_filling;

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedItemChanged;
		/// <summary>Raised with SelectedIndexChanged; a binding on SelectedValue listens to it.</summary>
		public event EventHandler SelectedValueChanged;
		public event EventHandler DropDown;

		public UIComboBox()
		{
			m_arrow.TriangleColor = Color.Black;
			m_textAlignment = Alignment.MiddleLeft;
			IsFocusable = true;
			ResetFlags(ElementInternalFlags.TransparentMouse);
			AutoSize = false;
		}

		internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
		{
			p.Set(Color.White, SystemColors.ControlDark, SystemColors.WindowText, 1);
		}

		protected internal override Size DefaultSize { get { return new Size(120, 30); } }

		/// <summary>Holds the colours and fonts of the drop-down list.</summary>
		public UIListView ListView
		{
			get
			{
				if (m_listView == null)
					m_listView = new UIListView();
				return m_listView;
			}
		}

		public UIComboArrow ArrowElement { get { return m_arrow; } }
		public int DropDownHeight { get; set; }
		public int DropDownWidth { get; set; }
		public DropDownPosition DropDownPosition { get; set; }

		/// <summary>The items; a combo given items with none of them selected selects the first (025's disabled protocol combo of a new network scale).</summary>
		public string[] StringData
		{
			get { return m_items; }
			set
			{
				m_items = value ?? new string[0];
				m_dataItems = null;
				if (m_selectedIndex >= Count || m_selectedIndex < 0) SelectedIndex = 0;
				else UpdateText();
			}
		}

		/// <summary>Items from a list (ToString of each is shown); the index kept under a new list raises the change when its value is another.</summary>
		public IList DataSource
		{
			get { return m_dataItems; }
			set
			{
				string old = SelectedValue;
				m_dataItems = value;
				if (m_selectedIndex >= Count) SelectedIndex = -1;
				else { UpdateText(); if (SelectedValue != old) OnSelectedIndexChanged(EventArgs.Empty); }
			}
		}

		/// <summary>The property of the DataSource items that is shown (none: the item's ToString).</summary>
		public string DisplayMember
		{
			get { return m_displayMember; }
			set { m_displayMember = value; UpdateText(); }
		}

		/// <summary>The property of the DataSource items that SelectedValue gets and sets (none: the item).</summary>
		public string ValueMember
		{
			get { return m_valueMember; }
			set { m_valueMember = value; }
		}

		private static object Member(object item, string member)
		{
			if (item == null || string.IsNullOrEmpty(member)) return item;
			PropertyDescriptor p = TypeDescriptor.GetProperties(item)[member];
			return p != null ? p.GetValue(item) : item;
		}

		private string ItemText(int i)
		{
			object text = Member(ItemAt(i), m_displayMember);
			return text != null ? text.ToString() : string.Empty;
		}

		private int Count { get { return m_dataItems != null ? m_dataItems.Count : m_items.Length; } }
		private object ItemAt(int i) { return m_dataItems != null ? m_dataItems[i] : m_items[i]; }

		public int SelectedIndex
		{
			get { return m_selectedIndex; }
			set
			{
				if (value < -1 || value >= Count) value = -1;
				if (value != m_selectedIndex)
				{
					m_selectedIndex = value;
					UpdateText();
					OnSelectedIndexChanged(EventArgs.Empty);
				}
				else if (value >= 0) UpdateText();	// the item picked again shows its text where a Text binding showed another
			}
		}

		public object SelectedItem
		{
			get { return m_selectedIndex >= 0 ? ItemAt(m_selectedIndex) : null; }
			set
			{
				for (int i = 0; i < Count; i++)
					if (object.Equals(ItemAt(i), value)) { SelectedIndex = i; return; }
				SelectedIndex = -1;
			}
		}

		public string SelectedValue
		{
			get { return SelectedItem != null ? Convert.ToString(Member(SelectedItem, m_valueMember)) : null; }
			set
			{
				for (int i = 0; i < Count; i++)
					if (ItemAt(i) != null && Convert.ToString(Member(ItemAt(i), m_valueMember)) == value) { SelectedIndex = i; return; }
			}
		}

		private void UpdateText()
		{
			Text = m_selectedIndex >= 0 ? ItemText(m_selectedIndex) : string.Empty;
		}

		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
			if (SelectedValueChanged != null) SelectedValueChanged(this, e);
			OnSelectedItemChanged(e);
		}
		protected virtual void OnSelectedItemChanged(EventArgs e)
		{
			if (SelectedItemChanged != null) SelectedItemChanged(this, e);
		}
		/// <summary>True while a subclass's own drop-down list is open; false closes it.</summary>
		public bool DroppedDown
		{
			get { return m_dropDown != null && m_dropDown.Visible; }
			set { if (!value && m_dropDown != null) m_dropDown.Close(); }
		}

		protected virtual void OnDroppingDown(CancelEventArgs args) { }

		protected virtual void OnDropDown(EventArgs args)
		{
			if (DropDown != null) DropDown(this, args);
		}

		protected virtual UIControl CreateDropDownContent() { return ListView; }

		/// <summary>Opens the item list under the combo box; picking an item selects it.</summary>
		protected virtual void OnDropDownClick(object sender, UIMouseEventArgs e)
		{
			CancelEventArgs c = new CancelEventArgs();
			OnDroppingDown(c);
			if (c.Cancel || ElementContainer == null)
				return;
			OnDropDown(EventArgs.Empty);
			Rectangle r = ElementToContainer();
			UIBaseListView list = CreateDropDownContent() as UIBaseListView;
			if (list != null && list != m_listView)
			{	// a subclass's own list (its row template shows each item) drops down in place of the item menu
				if (m_dropDown == null)
				{
					m_dropDown = new ToolStripDropDown();
					m_dropDown.Items.Add(new ToolStripControlHost(new Controls.UIElementControl(list) { BindingContext = new BindingContext(), Size = new Size(r.Width, DropDownHeight > 0 ? DropDownHeight : 200) }));
					list.SelectedIndexChanged += delegate { if (!m_filling) SelectedIndex = list.SelectedIndex; };
				}
				m_filling = true;
				list.DataSource = m_dataItems;
				list.SelectedIndex = m_selectedIndex;
				m_filling = false;
				m_dropDown.Show(ElementContainer, new Point(r.Left, r.Bottom));
				return;
			}
			ContextMenu menu = new ContextMenu();
			for (int i = 0; i < Count; i++)
			{
				int index = i;
				MenuItem mi = new MenuItem(ItemText(i), delegate { SelectedIndex = index; });
				mi.Checked = i == m_selectedIndex;
				menu.MenuItems.Add(mi);
			}
			menu.Show(ElementContainer, new Point(r.Left, r.Bottom));
		}

		protected internal override void OnClick(UIMouseEventArgs e)
		{
			base.OnClick(e);
			if (Enabled)
				OnDropDownClick(this, e);
		}

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			int a = Math.Min(rect.Height, 20);
			Rectangle text = new Rectangle(rect.X, rect.Y, Math.Max(0, rect.Width - a), rect.Height);
			base.OnPaint(e, text);
			int cx = rect.Right - a / 2, cy = rect.Y + rect.Height / 2, s = Math.Max(3, a / 4);
			using (SolidBrush b = new SolidBrush(m_arrow.TriangleColor))
				e.Graphics.FillPolygon(b, new Point[] { new Point(cx - s, cy - s / 2), new Point(cx + s, cy - s / 2), new Point(cx, cy + s / 2) });
		}
	}

	/// <summary>A picture; ImageSizeMode decides how it fills the element.</summary>
	public class UIImage : UIControl
	{
		private Image m_image;
		private ImageSizeMode m_sizeMode = ImageSizeMode.Normal;
		private Color m_transparent = Color.Empty;

		public UIImage()
		{
			ResetFlags(ElementInternalFlags.IsFocusable | ElementInternalFlags.IsTabStop);
		}

		protected internal override Size DefaultSize { get { return new Size(50, 50); } }

		public Image Image
		{
			get { return m_image; }
			set { m_image = value; SetAutoSizeInvalid(); Invalidate(); }
		}

		public ImageSizeMode ImageSizeMode
		{
			get { return m_sizeMode; }
			set { m_sizeMode = value; Invalidate(); }
		}

		public Color ImageTransparentColor
		{
			get { return m_transparent; }
			set { m_transparent = value; Invalidate(); }
		}

		protected override Size OnCalculateDesiredContentSize()
		{
			return m_image != null ? m_image.Size : Size.Empty;
		}

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			if (m_image == null || rect.Width <= 0 || rect.Height <= 0)
				return;
			Size s = m_image.Size;
			Rectangle dst;
			switch (m_sizeMode)
			{
				case ImageSizeMode.StretchImage: case ImageSizeMode.Stretch: case ImageSizeMode.Fit:
					dst = rect; break;
				case ImageSizeMode.Zoom: case ImageSizeMode.ZoomImage: case ImageSizeMode.RatioStretch: case ImageSizeMode.CenterImageAndFit:
					float f = Math.Min(rect.Width / (float)s.Width, rect.Height / (float)s.Height);
					if (m_sizeMode == ImageSizeMode.CenterImageAndFit && f > 1) f = 1;
					int w = (int)(s.Width * f), h = (int)(s.Height * f);
					dst = new Rectangle(rect.X + (rect.Width - w) / 2, rect.Y + (rect.Height - h) / 2, w, h); break;
				case ImageSizeMode.CenterImage: case ImageSizeMode.Centered: case ImageSizeMode.CentreImage:
					dst = new Rectangle(rect.X + (rect.Width - s.Width) / 2, rect.Y + (rect.Height - s.Height) / 2, s.Width, s.Height); break;
				case ImageSizeMode.Tile:
					for (int y = rect.Y; y < rect.Bottom; y += s.Height)
						for (int x = rect.X; x < rect.Right; x += s.Width)
							e.Graphics.DrawImage(m_image, x, y, s.Width, s.Height);
					return;
				default:
					dst = new Rectangle(rect.Location, s); break;
			}
			if (!m_transparent.IsEmpty && m_transparent.A != 0)
			{
				using (System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes())
				{
					ia.SetColorKey(m_transparent, m_transparent);
					e.Graphics.DrawImage(m_image, dst, 0, 0, s.Width, s.Height, GraphicsUnit.Pixel, ia);
				}
			}
			else
				e.Graphics.DrawImage(m_image, dst);
		}
	}

	/// <summary>A bar filled in proportion to Value between Minimum and Maximum, with an optional text.</summary>
	public class UIProgressBar : UIControl
	{
		public System.Windows.Forms.Orientation Orientation { get; set; }
		public bool RightToLeft { get; set; }

		private int m_min, m_max = 100, m_value, m_step = 10;
		private readonly UIBrush m_fill = new UIBrush(Color.SteelBlue);
		private string m_format = "{0}%";

		public UIProgressBar()
		{
			ResetFlags(ElementInternalFlags.IsFocusable | ElementInternalFlags.IsTabStop);
			m_textAlignment = Alignment.MiddleCenter;
			BarPadding = Thickness.Empty;
		}

		protected internal override Size DefaultSize { get { return new Size(150, 20); } }

		public int Minimum { get { return m_min; } set { m_min = value; Invalidate(); } }
		public int Maximum { get { return m_max; } set { m_max = value; Invalidate(); } }
		public int Step { get { return m_step; } set { m_step = value; } }

		public int Value
		{
			get { return m_value; }
			set
			{
				value = Math.Max(m_min, Math.Min(m_max, value));
				if (value != m_value) { m_value = value; m_displayText = null; Invalidate(); }
			}
		}

		public void PerformStep() { Value += m_step; }

		/// <summary>Colour and border of the filled part.</summary>
		public UIBrush ProgressFill { get { return m_fill; } }
		public int ProgressCornerRadius { get; set; }
		public bool ShowText { get; set; }
		public string TextFormat { get { return m_format; } set { m_format = value; m_displayText = null; Invalidate(); } }
		public Thickness BarPadding { get; set; }
		public Thickness TextPadding { get; set; }

		/// <summary>Text shown in the bar: TextFormat of {0} the filled fraction ("{0:P0}") and {1} the value.</summary>
		public virtual string DisplayText
		{
			get
			{
				int range = m_max - m_min;
				double done = range > 0 ? (double)(m_value - m_min) / range : 0;
				return string.Format(m_format ?? "{0:P0}", done, m_value);
			}
		}

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			Rectangle bar = BarPadding.Deflate(rect);
			int range = m_max - m_min;
			int w = range > 0 ? (int)((long)bar.Width * (m_value - m_min) / range) : 0;
			Rectangle filled = new Rectangle(bar.X, bar.Y, w, bar.Height);
			if (w > 0)
			{
				using (SolidBrush b = new SolidBrush(m_fill.BackColor.IsEmpty ? Color.SteelBlue : m_fill.BackColor))
					e.Graphics.FillRectangle(b, filled);
				if (m_fill.BorderThickness > 0)
					using (Pen p = new Pen(m_fill.BorderColor.IsEmpty ? Color.Black : m_fill.BorderColor, m_fill.BorderThickness))
						e.Graphics.DrawRectangle(p, filled.X, filled.Y, filled.Width - 1, filled.Height - 1);
			}
			if (ShowText)
				DrawString(e.Graphics, DisplayText, TextPadding.Deflate(rect), DrawStringOptions.NoWrap);
		}
	}
}
