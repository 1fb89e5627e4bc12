// Replacement for the missing part of the Renvaren UI toolkit: namespace Renvaren.Controls.MessageBox.
// PopupMenuForm is the modal popup that 042's InputBoxForm derives from: a title (042's TitleElement) with the
// message, and below it a menu of 042's MenuItems as buttons; tapping an item (or Enter on it) closes the popup with
// that item's result. MessageBoxEx shows a message with OK, or Yes/Cancel buttons, on it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Renvaren.Controls.MessageBox
{
	public enum MessageBoxIconStyle { Default, Left, Right }

	public enum MessageBoxTextImageRelation { Overlay, ImageBeforeText, TextBeforeImage }

	public enum InputBoxExButtons { OK, OKCancel }

	/// <summary>Look of every message and input box (global: MessageBoxEx.Settings).</summary>
	public class MessageBoxSettings
	{
		public Font TitleFont = new Font("Tahoma", 10f, FontStyle.Bold);
		public Font TextFont = new Font("Tahoma", 10f, FontStyle.Regular);
		public Font InputBoxTextFont = new Font("Tahoma", 10f, FontStyle.Regular);
		/// <summary>Width of the popup in percent of the screen width.</summary>
		public int WidthWeight = 80;
		public bool MultilineSpace;
		/// <summary>True: '&amp;' in item texts is shown as it is, not as an underlined access key.</summary>
		public bool NoPrefix;
		/// <summary>True: Enter clicks the item of the default result and that item is framed.</summary>
		public bool AutoDefaultButton;
		public Color TitleBackground = SystemColors.Highlight;
		public Color TitleForeground = SystemColors.HighlightText;
		public Color Background = SystemColors.Window;
		public Color Foreground = SystemColors.WindowText;
		public Color SelectedBackground = SystemColors.Highlight;
		public Color SelectedForeground = SystemColors.HighlightText;
		public Renvaren.Drawing.GradientColor BackgroundGradient;
	}

	public static class MessageBoxEx
	{
		static MessageBoxSettings s_settings = new MessageBoxSettings();

		public static MessageBoxSettings Settings
		{
			get { return s_settings; }
			set { s_settings = value ?? new MessageBoxSettings(); }
		}

		public static DialogResult Show(string text)
		{
			return PopupMenuForm.ShowPopup<DialogResult, PopupMenuForm>(MessageBoxIcon.None, true, text, DialogResult.OK, DialogResult.Cancel, null,
				new MenuItem(PopupMenuForm.DefaultButtonLabels[DialogResult.OK], DialogResult.OK));
		}

		/// <summary>Buttons labels[0] (true) and labels[1] (false); Escape answers false.</summary>
		public static bool ShowYesCancel(string text, bool multiline, params string[] labels)
		{
			string yes = labels != null && labels.Length > 0 ? labels[0] : PopupMenuForm.DefaultButtonLabels[DialogResult.Yes];
			string cancel = labels != null && labels.Length > 1 ? labels[1] : PopupMenuForm.DefaultButtonLabels[DialogResult.Cancel];
			return PopupMenuForm.ShowPopup<DialogResult, PopupMenuForm>(MessageBoxIcon.Question, multiline, text, DialogResult.Yes, DialogResult.Cancel, null,
				new MenuItem(yes, DialogResult.Yes), new MenuItem(cancel, DialogResult.Cancel)) == DialogResult.Yes;
		}
	}

	public static class InputBoxEx
	{
		public static MessageBoxSettings Settings
		{
			get { return MessageBoxEx.Settings; }
		}
	}

	/// <summary>What MenuItem.OnRender draws with.</summary>
	public class MenuItemRenderArgs
	{
		public Graphics Graphics { get; internal set; }
		public Rectangle Bounds { get; internal set; }
		public int ItemIndex { get; internal set; }
		public int ItemsCount { get; internal set; }
		public bool Selected { get; internal set; }
		public bool HasTitle { get; internal set; }
		public Font Font { get; internal set; }
		public HorizontalAlignment TextAlign { get; internal set; }
		public object DefaultResult { get; internal set; }
		public Color ForeColor { get; internal set; }
		public Color BackColor { get; internal set; }
		public Color SelectedForeColor { get; internal set; }
		public Color SelectedBackColor { get; internal set; }
		public Renvaren.Drawing.GradientColor BackColorGradient { get; internal set; }
		public Renvaren.Drawing.GradientColor SelectedBackColorGradient { get; internal set; }
	}

	/// <summary>The column of items under the title of a PopupMenuForm.</summary>
	public class MenuElement : Element
	{
		const int ITEM_HEIGHT = 36;
		MenuItem[] m_items = new MenuItem[0];

		public MenuElement(Control parent, float scale, Graphics g) : base(parent, scale, g)
		{
			SelectedIndex = -1;
		}

		public int SelectedIndex { get; set; }

		/// <summary>Setting the items (again) lays them out anew.</summary>
		public MenuItem[] Items
		{
			get { return m_items; }
			set
			{
				m_items = value ?? new MenuItem[0];
				OnResize();
			}
		}

		int ItemHeight(MenuItem item)
		{
			if (item.Height >= 0)
				return item.Height;
			int height = (int)(ITEM_HEIGHT * m_scale);
			if (item.Multiline && m_parent.IsHandleCreated)
			{
				using (Graphics g = m_parent.CreateGraphics())
					height = Math.Max(height, (int)(g.MeasureString(item.Text, Font, Math.Max(1, Width - (int)(8 * m_scale))).Height + 8 * m_scale));
			}
			return height;
		}

		public Rectangle GetItemBounds(int index)
		{
			int y = Top;
			for (int i = 0; i < index; i++)
				y += ItemHeight(m_items[i]);
			return new Rectangle(Left, y, Width, ItemHeight(m_items[index]));
		}

		public int ItemAt(Point pt)
		{
			for (int i = 0; i < m_items.Length; i++)
				if (GetItemBounds(i).Contains(pt))
					return i;
			return -1;
		}

		public override void OnResize()
		{
			int height = 0;
			foreach (MenuItem item in m_items)
				height += ItemHeight(item);
			Height = height;
		}

		public void Render(Graphics g, bool hasTitle, object defaultResult)
		{
			MessageBoxSettings settings = MessageBoxEx.Settings;
			for (int i = 0; i < m_items.Length; i++)
			{
				MenuItemRenderArgs e = new MenuItemRenderArgs
				{
					Graphics = g, Bounds = GetItemBounds(i), ItemIndex = i, ItemsCount = m_items.Length,
					Selected = i == SelectedIndex, HasTitle = hasTitle, Font = Font, TextAlign = HorizontalAlignment.Center,
					DefaultResult = defaultResult, ForeColor = ForeColor, BackColor = BackColor,
					SelectedForeColor = settings.SelectedForeground, SelectedBackColor = settings.SelectedBackground,
					BackColorGradient = BackColorGradient
				};
				m_items[i].OnRender(e);
			}
		}
	}

	/// <summary>Modal popup: title with the text, items as buttons; Result = the chosen item's result.</summary>
	public class PopupMenuForm : Form
	{
		public static readonly Dictionary<DialogResult, string> DefaultButtonLabels = new Dictionary<DialogResult, string>
		{
			{ DialogResult.OK, "OK" }, { DialogResult.Cancel, "Cancel" }, { DialogResult.Yes, "Yes" }, { DialogResult.No, "No" },
			{ DialogResult.Abort, "Abort" }, { DialogResult.Retry, "Retry" }, { DialogResult.Ignore, "Ignore" }
		};

		protected TitleElement m_title;
		protected MenuElement m_menu;
		protected object m_defaultResult;
		object m_cancelResult;
		string m_text;
		bool m_multiline;
		bool m_pressed;

		public PopupMenuForm(object defaultResult)
		{
			m_defaultResult = defaultResult;
			float scale = 1f;
			using (Graphics g = CreateGraphics())
				scale = g.DpiX / 96f;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			TopMost = true;
			DoubleBuffered = true;
			AutoDefaultResult = true;
			TitleElement.LoadIcons();
			m_title = new TitleElement(this, scale, null) { TextAlign = HorizontalAlignment.Center };
			m_menu = new MenuElement(this, scale, null);
		}

		public object Result { get; protected set; }
		public object UserData { get; private set; }
		/// <summary>True: the item of the default result starts selected.</summary>
		public bool AutoDefaultResult { get; set; }
		protected MessageBoxSettings Settings { get { return MessageBoxEx.Settings; } }

		internal static TResult ShowPopup<TResult, TForm>(MessageBoxIcon icon, bool multiline, string text, TResult defaultResult, TResult cancelResult, object userData, params MenuItem[] items)
			where TForm : PopupMenuForm
		{
			return Show<TResult, TForm>(icon, multiline, text, defaultResult, cancelResult, userData, items);
		}

		/// <summary>Shows a TForm(defaultResult) modally; the chosen item's result, else cancelResult.</summary>
		protected static TResult Show<TResult, TForm>(MessageBoxIcon icon, bool multiline, string text, TResult defaultResult, TResult cancelResult, object userData, params MenuItem[] items)
			where TForm : PopupMenuForm
		{
			using (TForm form = (TForm)Activator.CreateInstance(typeof(TForm), new object[] { defaultResult }))
			{
				form.m_cancelResult = cancelResult;
				form.Result = cancelResult;
				form.UserData = userData;
				form.m_text = text;
				form.m_multiline = multiline;
				form.m_title.Icon = icon;
				form.m_title.IconStyle = icon == MessageBoxIcon.None ? MessageBoxIconStyle.Default : MessageBoxIconStyle.Left;
				form.m_menu.Items = items;
				form.ShowDialog();
				return form.Result is TResult ? (TResult)form.Result : cancelResult;
			}
		}

		protected virtual void UpdateSettings()
		{
			MessageBoxSettings settings = Settings;
			BackColor = settings.Background;
			m_title.Font = settings.TitleFont;
			m_title.ForeColor = settings.TitleForeground;
			m_title.BackColor = settings.TitleBackground;
			m_menu.Font = settings.TextFont;
			m_menu.ForeColor = settings.Foreground;
			m_menu.BackColor = settings.Background;
			m_menu.BackColorGradient = settings.BackgroundGradient;
		}

		protected override void OnLoad(EventArgs e)
		{
			UpdateSettings();
			Rectangle screen = Screen.PrimaryScreen.WorkingArea;
			int width = screen.Width * Math.Max(10, Math.Min(100, Settings.WidthWeight)) / 100;
			m_title.Width = width;
			m_title.SetText(m_text, m_multiline);
			m_menu.Top = string.IsNullOrEmpty(m_text) ? 0 : m_title.Bottom;
			m_menu.Width = width;
			m_menu.Items = m_menu.Items;
			if (AutoDefaultResult)
				m_menu.SelectedIndex = IndexOf(m_defaultResult);
			int height = m_menu.Bottom;
			Bounds = new Rectangle(screen.X + (screen.Width - width) / 2, screen.Y + Math.Max(0, (screen.Height - height) / 2), width, height);
			base.OnLoad(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			bool hasTitle = !string.IsNullOrEmpty(m_text);
			if (hasTitle)
				m_title.Render(e.Graphics, Point.Empty);
			m_menu.Render(e.Graphics, hasTitle, m_defaultResult);
		}

		int IndexOf(object result)
		{
			MenuItem[] items = m_menu.Items;
			for (int i = 0; i < items.Length; i++)
				if (items[i].Enabled && (result == null ? items[i].Result == null : result.Equals(items[i].Result)))
					return i;
			return -1;
		}

		void Select(int index)
		{
			if (m_menu.SelectedIndex != index)
			{
				m_menu.SelectedIndex = index;
				Invalidate();
			}
		}

		void Choose(int index)
		{
			Result = m_menu.Items[index].Result;
			Close();
		}

		/// <summary>Presses (down) and/or releases (up) the item of the given result, as a tap would.</summary>
		protected void ClickDefaultButton(bool down, bool up, object result)
		{
			int index = IndexOf(result);
			if (index < 0)
				return;
			if (down)
			{
				Select(index);
				m_pressed = true;
			}
			if (up && m_pressed)
			{
				m_pressed = false;
				Choose(index);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int index = m_menu.ItemAt(e.Location);
			if (index >= 0 && m_menu.Items[index].Enabled)
			{
				Select(index);
				m_pressed = true;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			int index = m_menu.ItemAt(e.Location);
			if (m_pressed && index >= 0 && index == m_menu.SelectedIndex)
				Choose(index);
			m_pressed = false;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			MenuItem[] items = m_menu.Items;
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
					int step = e.KeyCode == Keys.Up ? -1 : 1;
					for (int i = m_menu.SelectedIndex + step; i >= 0 && i < items.Length; i += step)
						if (items[i].Enabled)
						{
							Select(i);
							break;
						}
					e.Handled = true;
					break;
				case Keys.Enter:
					if (m_menu.SelectedIndex >= 0)
					{
						m_pressed = true;
						e.Handled = true;
					}
					else if (Settings.AutoDefaultButton)
					{
						ClickDefaultButton(true, false, m_defaultResult);
						e.Handled = true;
					}
					break;
				case Keys.Escape:
					Result = m_cancelResult;
					Close();
					e.Handled = true;
					break;
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (!e.Handled && e.KeyCode == Keys.Enter && m_pressed && m_menu.SelectedIndex >= 0)
			{
				m_pressed = false;
				Choose(m_menu.SelectedIndex);
				e.Handled = true;
			}
		}
	}
}
