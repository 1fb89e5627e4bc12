// Stand-in for the missing option list of the Renvaren UI toolkit (Renvaren.UIElements.UIOptionView,
// OptionSection, OptionSectionCollection and their events): a scrolling settings list of sections
// (header + rows); each row shows its title, its label and its right control (check box, radio, text box);
// a tap on a check row toggles it.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Renvaren.Drawing;

namespace Renvaren.UIElements
{
	public delegate void UIOptionItemChangingEventHandler(object sender, UIOptionItemChangingEventArgs e);
	public delegate void UIOptionActionEventArgsHandler(object sender, UIOptionActionEventArgs e);
	public delegate void UIOptionItemEventHandler(object sender, UIOptionItemEventArgs e);

	public class UIOptionItemChangingEventArgs : CancelEventArgs
	{
		public UIOptionItemChangingEventArgs(OptionLabel item, object oldValue, object newValue)
		{
			Item = item; OldValue = oldValue; NewValue = newValue;
		}
		public OptionLabel Item { get; private set; }
		public object OldValue { get; private set; }
		public object NewValue { get; set; }
	}

	public class UIOptionActionEventArgs : EventArgs
	{
		public UIOptionActionEventArgs(OptionLabel item) { Item = item; }
		public OptionLabel Item { get; private set; }
	}

	/// <summary>A titled group of option rows.</summary>
	public class OptionSection
	{
		internal OptionSectionCollection m_owner;
		private readonly OptionItemCollection m_items;
		private string m_text = string.Empty;

		public OptionSection()
		{
			m_items = new OptionItemCollection(this);
			Spacing = 0;
			TextAlignment = Alignment.MiddleLeft;
		}

		public OptionItemCollection Items { get { return m_items; } }
		public OptionSectionCollection Owner { get { return m_owner; } }
		public string Name { get; set; }
		public string Text { get { return m_text; } set { m_text = value ?? string.Empty; if (m_owner != null && m_owner.m_owner != null) m_owner.m_owner.UpdateLayout(); } }
		public int Spacing { get; set; }
		public Alignment TextAlignment { get; set; }
		public object Tag { get; set; }
	}

	public class OptionSectionCollection : CollectionBase
	{
		internal UIOptionView m_owner;

		public OptionSectionCollection(UIOptionView owner) { m_owner = owner; }

		public OptionSection this[int index] { get { return (OptionSection)List[index]; } }
		public int Add(OptionSection s) { return List.Add(s); }
		public void Remove(OptionSection s) { List.Remove(s); }

		protected override void OnInsertComplete(int index, object value)
		{
			OptionSection s = (OptionSection)value;
			s.m_owner = this;
			foreach (OptionItem i in s.Items)
				i.SetParentCollection(s.Items);
			if (m_owner != null) m_owner.UpdateLayout();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((OptionSection)value).m_owner = null;
			if (m_owner != null) m_owner.UpdateLayout();
		}
	}

	public class UIOptionView : UIScrollView
	{
		private readonly OptionSectionCollection m_sections;
		private OptionItem m_selected;

		public event UIOptionItemChangingEventHandler ItemChanging;
		public event UIOptionActionEventArgsHandler ItemChanged;
		public event UIOptionItemEventHandler ItemAdded, ItemRemoved;

		public UIOptionView()
		{
			m_sections = new OptionSectionCollection(this);
			RowHeight = 40;
			LabelForeColor = Color.Gray;
			HeaderForeColor = Color.Black;
			SelectedForeColor = Color.White;
			SelectedRowColor = Color.SteelBlue;
			RowColor = Color.Transparent;
			SectionBorderColor = Color.Gray;
			AllowedScrollDirection = ScrollDirection.Vertical;
		}

		protected internal override Size DefaultSize { get { return new Size(240, 200); } }

		public OptionSectionCollection Sections { get { return m_sections; } }
		public int RowHeight { get; set; }
		public Font LabelFont { get; set; }
		public Font HeaderFont { get; set; }
		public Color LabelForeColor { get; set; }
		public Color HeaderForeColor { get; set; }
		public Color SelectedForeColor { get; set; }
		public Color SelectedLabelForeColor { get; set; }
		public Color SelectedBorderColor { get; set; }
		public Color SectionBorderColor { get; set; }
		public Color RowColor { get; set; }
		public Color SelectedRowColor { get; set; }
		public int SectionRoundedCornerRadius { get; set; }
		public OptionItem SelectedItem { get { return m_selected; } }

		protected internal virtual void OnItemChanging(UIOptionItemChangingEventArgs e)
		{
			if (ItemChanging != null) ItemChanging(this, e);
		}

		protected internal virtual void OnItemChanged(UIOptionActionEventArgs e)
		{
			if (ItemChanged != null) ItemChanged(this, e);
		}

		internal virtual void OnItemAdded(UIOptionItemEventArgs e)
		{
			UpdateLayout();
			if (ItemAdded != null) ItemAdded(this, e);
		}

		internal virtual void OnItemRemoved(UIOptionItemEventArgs e)
		{
			UpdateLayout();
			if (ItemRemoved != null) ItemRemoved(this, e);
		}

		public void Invalidate(OptionItem item)
		{
			if (item.m_position >= 0)
				InvalidateContent(new Rectangle(0, item.m_position - ScrollPosition.Y, ContentSize.Width, item.m_height));
		}

		internal bool RecalculateAutoSizes(OptionLabel label)
		{
			UpdateLayout();
			return true;
		}

		/// <summary>Bounds of the right control inside its row.</summary>
		internal Rectangle ItemBounds(OptionItem item)
		{
			int w = ContentSize.Width;
			int x = w / 2;
			return new Rectangle(x, 0, Math.Max(0, w - x - 4), Math.Max(1, item.m_height));
		}

		public bool EnsureVisible(UIElement element)
		{
			return true;
		}

		/// <summary>Places the sections and rows one under another and sizes the document.</summary>
		private void Arrange()
		{
			int y = 0;
			foreach (OptionSection s in m_sections)
			{
				if (!string.IsNullOrEmpty(s.Text))
					y += RowHeight;
				foreach (OptionItem i in s.Items)
				{
					OptionLabel l = i as OptionLabel;
					i.m_position = y;
					i.m_height = l != null && l.Height > 0 ? l.Height : RowHeight;
					UIElement c = i.RightControl;
					if (c != null)
						c.SetBounds(ItemBounds(i));
					y += i.m_height;
				}
				y += s.Spacing;
			}
			Size cs = ContentSize;
			SetDocument(Math.Max(1, y), Math.Max(1, cs.Width), 1, 1);
		}

		protected internal override void OnLayoutUpdated()
		{
			Arrange();
			base.OnLayoutUpdated();
		}

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			Arrange();
			Graphics g = e.Graphics;
			int top = rect.Y - ScrollPosition.Y;
			Font font = Font;
			using (SolidBrush fore = new SolidBrush(ForeColor))
			using (SolidBrush label = new SolidBrush(LabelForeColor))
			using (SolidBrush header = new SolidBrush(HeaderForeColor))
			using (Pen line = new Pen(SectionBorderColor))
			{
				foreach (OptionSection s in m_sections)
				{
					if (s.Items.Count == 0 && string.IsNullOrEmpty(s.Text))
						continue;
					int first = s.Items.Count > 0 ? s.Items[0].m_position : 0;
					if (!string.IsNullOrEmpty(s.Text))
					{
						Rectangle h = new Rectangle(rect.X + 4, top + first - RowHeight, rect.Width - 8, RowHeight);
						GraphicsEx.DrawAlignedString(g, s.Text, HeaderFont ?? font, header, h, s.TextAlignment, DrawStringOptions.NoWrap);
					}
					foreach (OptionItem i in s.Items)
					{
						Rectangle r = new Rectangle(rect.X, top + i.m_position, rect.Width, i.m_height);
						if (!r.IntersectsWith(e.Clip.Rectangle))
							continue;
						bool sel = i == m_selected;
						Color back = sel ? SelectedRowColor : RowColor;
						if (back.A != 0)
							using (SolidBrush b = new SolidBrush(back))
								g.FillRectangle(b, r);
						g.DrawLine(line, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
						Rectangle tr = new Rectangle(r.X + 6, r.Y, r.Width / 2 - 6, r.Height);
						using (SolidBrush sb = sel ? new SolidBrush(SelectedForeColor) : null)
						{
							GraphicsEx.DrawAlignedString(g, i.DisplayText ?? string.Empty, font, sb ?? fore, tr, Alignment.MiddleLeft, DrawStringOptions.None);
							OptionLabel l = i as OptionLabel;
							if (l != null && !string.IsNullOrEmpty(l.Label) && i.RightControl == null)
								GraphicsEx.DrawAlignedString(g, l.Label, LabelFont ?? font, sb ?? label,
									new Rectangle(r.X + r.Width / 2, r.Y, r.Width / 2 - 6, r.Height), Alignment.MiddleRight, DrawStringOptions.None);
						}
						i.DrawRightControl(e, r, r.Location);
					}
				}
			}
		}

		private OptionItem ItemAt(Point contentPoint)
		{
			int y = contentPoint.Y + ScrollPosition.Y;
			foreach (OptionSection s in m_sections)
				foreach (OptionItem i in s.Items)
					if (y >= i.m_position && y < i.m_position + i.m_height)
						return i;
			return null;
		}

		protected internal override void OnClick(UIMouseEventArgs e)
		{
			Point p = e.Location;
			Point c = ContentLocation;
			OptionItem item = ItemAt(new Point(p.X - c.X, p.Y - c.Y));
			if (item != null && item.Enabled)
			{
				OptionItem old = m_selected;
				m_selected = item;
				if (old != null) old.OnSelectionChanged(false);
				item.OnSelectionChanged(true);
				OptionCheckBox cb = item as OptionCheckBox;
				if (cb != null)
					cb.Checked = cb is OptionRadioBox ? true : !cb.Checked;
				if (item is OptionLabel)
					OnItemChanged(new UIOptionActionEventArgs((OptionLabel)item));
				InvalidateContent();
			}
			base.OnClick(e);
		}
	}
}
