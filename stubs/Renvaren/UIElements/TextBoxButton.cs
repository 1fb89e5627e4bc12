// Stand-in for the missing Renvaren.UIElements.UITextBoxButton and UITextBoxButtonCollection: the small
// buttons inside a UITextBox (clear, search, keyboard...), shown by VisibleMode, performing Action on click.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Renvaren.UIElements
{
	public class UITextBoxButton : UIButton
	{
		internal UITextBoxButtonCollection m_owner;
		private TextBoxAction m_action = TextBoxAction.None;
		private UITextBoxButtonVisibleMode m_visibleMode = UITextBoxButtonVisibleMode.Always;
		private StateIcon m_icon = StateIcon.None;

		public UITextBoxButton()
		{
			IsFocusable = false;
			HorizontalAlignment = HAlignment.Right;
		}

		protected internal override Size DefaultSize { get { return new Size(24, 24); } }

		/// <summary>What the text box does when the button is clicked; the many names of "clear" all clear the text.</summary>
		public TextBoxAction Action
		{
			get { return m_action; }
			set
			{
				switch (value)
				{
					case TextBoxAction.ClearText: case TextBoxAction.Delete: case TextBoxAction.Erase: case TextBoxAction.ClearAction:
					case TextBoxAction.ClearContent: case TextBoxAction.ClearField: case TextBoxAction.ResetValue:
						value = TextBoxAction.Clear; break;
					case TextBoxAction.SelectAll:
						value = TextBoxAction.Select; break;
				}
				m_action = value;
			}
		}

		public UITextBoxButtonVisibleMode VisibleMode
		{
			get { return m_visibleMode; }
			set
			{
				m_visibleMode = Normalize(value);
				if (m_owner != null) m_owner.OnChanged(this);
			}
		}

		/// <summary>The callers spell the visible modes in many ways; each maps to Always, WhileEditing (text not empty), UnlessEditing or Never.</summary>
		private static UITextBoxButtonVisibleMode Normalize(UITextBoxButtonVisibleMode m)
		{
			switch (m)
			{
				case UITextBoxButtonVisibleMode.Never:
					return UITextBoxButtonVisibleMode.Never;
				case UITextBoxButtonVisibleMode.UnlessEditing:
					return UITextBoxButtonVisibleMode.UnlessEditing;
				case UITextBoxButtonVisibleMode.WhenNotEmpty: case UITextBoxButtonVisibleMode.TextLength: case UITextBoxButtonVisibleMode.HasText:
				case UITextBoxButtonVisibleMode.WhileEditing: case UITextBoxButtonVisibleMode.UnfocusedNotEmpty: case UITextBoxButtonVisibleMode.TextBoxNotEmpty:
				case UITextBoxButtonVisibleMode.WhenText: case UITextBoxButtonVisibleMode.FocusedAndTextNotEmpty: case UITextBoxButtonVisibleMode.NonEmpty:
				case UITextBoxButtonVisibleMode.NotEmpty: case UITextBoxButtonVisibleMode.FocusedWithText: case UITextBoxButtonVisibleMode.TextNotEmpty:
				case UITextBoxButtonVisibleMode.TextChanged: case UITextBoxButtonVisibleMode.Modified:
					return UITextBoxButtonVisibleMode.WhileEditing;
			}
			return UITextBoxButtonVisibleMode.Always;
		}

		/// <summary>Built-in icon drawn on the button.</summary>
		public new StateIcon StateIcon
		{
			get { return m_icon; }
			set { m_icon = value; Invalidate(); }
		}

		public new bool Focused { get { return false; } }

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			base.OnPaint(e, rect);
			if (m_icon == StateIcon.None || Image != null)
				return;
			int s = Math.Max(4, Math.Min(rect.Width, rect.Height) / 3);
			Point c = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
			using (Pen p = new Pen(ActualDrawObjects.ForeBrush.Color, 2))
			{
				switch (m_icon)
				{
					case StateIcon.Magnifier: case StateIcon.Pattern: case StateIcon.List:
						e.Graphics.DrawEllipse(p, c.X - s, c.Y - s, s + s / 2, s + s / 2);
						e.Graphics.DrawLine(p, c.X + s / 2, c.Y + s / 2, c.X + s, c.Y + s);
						break;
					case StateIcon.Down: case StateIcon.Arrow3: case StateIcon.GoRight:
						e.Graphics.DrawLines(p, new Point[] { new Point(c.X - s, c.Y - s / 2), c, new Point(c.X + s, c.Y - s / 2) });
						break;
					default:
						e.Graphics.DrawLine(p, c.X - s, c.Y - s, c.X + s, c.Y + s);
						e.Graphics.DrawLine(p, c.X - s, c.Y + s, c.X + s, c.Y - s);
						break;
				}
			}
		}

		protected internal override void OnClick(UIMouseEventArgs e)
		{
			base.OnClick(e);
			if (m_owner != null)
				m_owner.OnClick(this);
		}

		protected override void OnInvalidated(UIInvalidateEventArgs e)
		{
			base.OnInvalidated(e);
			if (m_owner != null)
				m_owner.OnInvalidated(this);
		}
	}

	public class UITextBoxButtonCollection : CollectionBase
	{
		private readonly UITextBox m_owner;

		public event EventHandler<UITextBoxButtonEventArgs> Inserted, Removed, Cleared, Invalidated, Changed, Click;

		public UITextBoxButtonCollection(UITextBox owner) { m_owner = owner; }

		public bool SuspendChangeEvents { get; set; }

		public UITextBoxButton this[int index] { get { return (UITextBoxButton)List[index]; } }

		public int Add(UITextBoxButton b) { return List.Add(b); }
		public void Remove(UITextBoxButton b) { List.Remove(b); }
		public void CopyTo(UITextBoxButton[] array, int index) { List.CopyTo(array, index); }

		public void Scale(SizeF factor)
		{
			foreach (UITextBoxButton b in List)
				b.Scale(factor, factor);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			UITextBoxButton b = (UITextBoxButton)value;
			b.m_owner = this;
			b.RegisterAsTemplate(m_owner);
			Raise(Inserted, b, index);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			UITextBoxButton b = (UITextBoxButton)value;
			b.m_owner = null;
			Raise(Removed, b, index);
		}

		protected override void OnClearComplete()
		{
			Raise(Cleared, null, -1);
		}

		internal void OnChanged(UITextBoxButton b) { if (!SuspendChangeEvents) Raise(Changed, b, List.IndexOf(b)); }
		internal void OnInvalidated(UITextBoxButton b) { if (!SuspendChangeEvents) Raise(Invalidated, b, List.IndexOf(b)); }
		internal void OnClick(UITextBoxButton b) { Raise(Click, b, List.IndexOf(b)); }

		private void Raise(EventHandler<UITextBoxButtonEventArgs> h, UITextBoxButton b, int index)
		{
			if (h != null)
				h(m_owner, new UITextBoxButtonEventArgs(b, index));
		}
	}
}
