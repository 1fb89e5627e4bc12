/*
 * A full-screen touch dialog with a header caption, a filter text box, a candidate list, a button
 * bar and an optional on-screen side keyboard. Each static Choose overload builds a dialog, fills
 * the list from one of two sources, shows it modally, returns the selected item and disposes the
 * dialog in its finally block. One source is a repository query (live mode), the other an
 * in-memory list. Typing in the text box refilters the list: live mode reruns a TOP 10 LIKE query
 * through the session, and the other mode keeps entries whose display text starts with the typed
 * text. The optional Add button raises the static OnAddClick event so the caller can create an
 * item from Entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Data;
using SeltaTro.Controls;
using SeltaTro.Garvevo;
using System.Reflection;

namespace SeltaTro.Forms
{
	public class SelectionDialog : Form
	{
		private HeaderControl headerControl1;
		private ButtonBar buttonBar1;
		private SimpleObject selectedObject;
		private TextBox textBox1;
		private ListBox listBox1;
		private Panel pnlKB;
		private Panel panel2;
		private string KeyboardTemplate = System.IO.Path.Combine(ScaleManager.ExternFolder, "\\KEYBOARDS\\SIDEKEYBOARD.KB");
		private string KeyboardPath = System.IO.Path.Combine(ScaleManager.ExternFolder, "\\KEYBOARDS");
		private Panel panel3;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Unfiltered source for offline filtering; it stays intact while listBox1's DataSource is
		/// swapped for filtered copies.
		/// </summary>
		private System.Collections.IList items;
		/// <summary>
		/// Name of the property shown and filtered on; when empty, offline filtering treats every
		/// item as a string.
		/// </summary>
		private string DisplayMember;
		/// <summary>
		/// Used for the reflection lookup of DisplayMember and, in live mode, as the table name in
		/// the query.
		/// </summary>
		private Type ItemType;
		private SeltaTro.Data.Session session;
		private SeltaTro.Controls.CustomKeyboard customKeyboard1;
		/// <summary>
		/// Chooses whether typing requeries the session or filters the items list.
		/// </summary>
		private bool _LiveConnection;
		private Panel panel1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Static, so one handler serves every instance; it receives the dialog and can read Entry
		/// or call AddItem.
		/// </summary>
		public delegate void AddDelegate(SelectionDialog Sender);
		public static event AddDelegate OnAddClick;

		/// <summary>
		/// OK and CANCEL are added here, so any Add button a Choose overload appends later comes
		/// after them. Setup errors are shown in a message box rather than thrown.
		/// </summary>
		public SelectionDialog()
		{
			InitializeComponent();
			try
			{
				buttonBar1.AddItem("OK");
				buttonBar1.AddItem("CANCEL");

				CreateSideKeyboard();

				SizeButtonBar();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		public bool LiveConnection
		{
			get { return _LiveConnection; }
			set { _LiveConnection = value; }
		}

		public string Entry
		{
			get { return textBox1.Text; }
			set { textBox1.Text = value; }
		}



		/// <summary>
		/// A ListBox bound through DataSource cannot take Items.Add, so the current items are
		/// copied into a new list with the new item appended and rebound. Clearing DataSource first
		/// forces a refresh, and selecting the last index makes OK return the added item.
		/// </summary>
		public void AddItem(object item)
		{
			List<object> list = new List<object>();
			foreach (object obj in listBox1.Items)
				list.Add(obj);
			list.Add(item);
			listBox1.DataSource = null;
			listBox1.DataSource = list;
			listBox1.DisplayMember = DisplayMember;
			listBox1.SelectedIndex = list.Count - 1;
		}

		/// <summary>
		/// A caption other than Add or OK cancels. Add with an empty Entry shows an error and keeps
		/// the dialog open; otherwise the handlers run before the dialog closes with OK.
		/// </summary>
		private void buttonBar1_ButtonClick(SeltaTro.Controls.ButtonBarItem item)
		{
			if (item.Caption == "Add")
			{
				if (string.IsNullOrEmpty(Entry))
				{
					ErrorDialog.ShowError("Please enter a value first.");
				}
				else
				{

					if (OnAddClick != null)
						OnAddClick(this);
					DialogResult = DialogResult.OK;
				}
			}
			else
				if (item.Caption == "OK")
					DialogResult = DialogResult.OK;
				else
					DialogResult = DialogResult.Cancel;
		}

		public static object Choose(SeltaTro.Data.DataRepository repository, Type BOType, string DisplayMember, string Caption, bool SideKeyboard)
		{
			return Choose(repository, BOType, DisplayMember, Caption, SideKeyboard, false);
		}

		/// <summary>
		/// The table name comes from BOType.Name and the column from DisplayMember. The text is
		/// wrapped in % for a contains match, so the initially empty box gives "%%", which matches
		/// any non-null value. Without DisplayMember the first 10 rows are fetched unfiltered. The
		/// method returns null on cancel.
		/// </summary>
		public static object Choose(SeltaTro.Data.DataRepository repository, Type BOType, string DisplayMember, string Caption, bool SideKeyboard, bool AllowAdd)
		{
			SelectionDialog SD = new SelectionDialog();
			try
			{
				SD.session = repository.session;
				string Statement = string.IsNullOrEmpty(DisplayMember) ? string.Format("SELECT TOP(10) * FROM [{0}]", BOType.Name) :
					string.Format("SELECT TOP (10) * FROM [{0}] WHERE [{1}] LIKE @Param1 ORDER BY [{1}]", BOType.Name, DisplayMember);
				List<SimpleObject> list = repository.session.GetObjects(BOType, Statement, "%" + SD.textBox1.Text + "%");
				SD.headerControl1.Text = Caption;
				SD.items = list;
				SD.DisplayMember = DisplayMember;
				SD.listBox1.DisplayMember = DisplayMember;
				SD.listBox1.DataSource = list;
				SD.pnlKB.Visible = SideKeyboard;
				SD.LiveConnection = true;
				SD.ItemType = BOType;
				if (AllowAdd)
				{
					SD.buttonBar1.AddItem("Add");
				}
				if (SD.ShowDialog() == DialogResult.OK)
					return SD.listBox1.SelectedItem;
				return null;
			}
			finally
			{
				SD.Dispose();
			}
		}

		public static object Choose(object DataSource, string DisplayMember, string Caption, bool SideKeyboard)
		{
			return Choose(DataSource, DisplayMember, Caption, SideKeyboard, false);
		}

		/// <summary>
		/// If DataSource is not an IList, items stays null and typing never filters. ItemType is
		/// taken from the first element, and falls back to object for an empty list, where the
		/// DisplayMember lookup finds nothing.
		/// </summary>
		public static object Choose(object DataSource, string DisplayMember, string Caption, bool SideKeyboard, bool AllowAdd)
		{
			SelectionDialog SD = new SelectionDialog();
			try
			{
				SD.headerControl1.Text = Caption;
				SD.DisplayMember = DisplayMember;
				SD.listBox1.DisplayMember = DisplayMember;
				SD.listBox1.DataSource = DataSource;
				SD.items = DataSource as System.Collections.IList;
				SD.ItemType = SD.items != null && SD.items.Count > 0 ? SD.items[0].GetType() : typeof(object);
				SD.pnlKB.Visible = SideKeyboard;
				SD.LiveConnection = false;
				if (AllowAdd)
				{
					SD.buttonBar1.AddItem("Add");
				}
				if (SD.ShowDialog() == DialogResult.OK)
					return SD.listBox1.SelectedItem;
				return null;
			}
			finally
			{
				SD.Dispose();
			}
		}

		public static T Choose<T>(List<T> DataSource, string DisplayMember, string Caption, bool SideKeyboard)
		{
			return Choose<T>(DataSource, DisplayMember, Caption, SideKeyboard, false);
		}

		/// <summary>
		/// Any exception is shown to the user, and default(T) is returned, just as on cancel.
		/// </summary>
		public static T Choose<T>(List<T> DataSource, string DisplayMember, string Caption, bool SideKeyboard, bool AllowAdd)
		{
			SelectionDialog SD = new SelectionDialog();
			try
			{
				SD.items = DataSource;
				SD.DisplayMember = DisplayMember;
				SD.ItemType = typeof(T);
				SD.headerControl1.Text = Caption;
				SD.listBox1.DisplayMember = DisplayMember;
				SD.listBox1.DataSource = DataSource;
				SD.pnlKB.Visible = SideKeyboard;
				SD.LiveConnection = false;
				if (AllowAdd)
				{
					SD.buttonBar1.AddItem("Add");
				}
				if (SD.ShowDialog() == DialogResult.OK)
					return (T)SD.listBox1.SelectedItem;
				return default(T);
			}
			catch (Exception ex)
			{
				ErrorDialog.ShowException(ex);
				return default(T);
			}
			finally
			{
				SD.Dispose();
			}
		}

		public static string Choose(List<string> values, string Caption, bool SideKeyboard)
		{
			return Choose(values, Caption, SideKeyboard, false);
		}

		/// <summary>
		/// DisplayMember is never set, so filtering takes the plain string branch. With Add, three
		/// buttons per page let OK, CANCEL and Add show together. The method returns string.Empty
		/// on cancel or error.
		/// </summary>
		public static string Choose(List<string> values, string Caption, bool SideKeyboard, bool AllowAdd)
		{
			SelectionDialog SD = new SelectionDialog();
			try
			{
				SD.headerControl1.Text = Caption;
				SD.LiveConnection =  false;
				SD.pnlKB.Visible = SideKeyboard;
				SD.listBox1.DataSource = values;
				SD.items = values;
				if (AllowAdd)
				{
					SD.buttonBar1.AddItem("Add");
					SD.buttonBar1.ButtonsPerPage = 3;
				}
				if (SD.ShowDialog() == DialogResult.OK)
					return (string)SD.listBox1.SelectedItem;
				return string.Empty;
			}
			catch (Exception ex)
			{
				ErrorDialog.ShowException(ex);
				return string.Empty;
			}
			finally
			{
				SD.Dispose();
			}
		}


		/// <summary>
		/// Keys are laid out five per row: A–E in row 0 through U–Y in row 4, and Z alone at row 5,
		/// column 0. After Z, the row jumps by two to 7, leaving row 6 blank. Digits 1–5 fill row 7
		/// and 6–0 fill row 8, then the wrap moves to row 9, where backspace goes. This fits the
		/// designer's Rows = 10.
		/// </summary>
		private void CreateSideKeyboard()
		{
			string[] list = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M","N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
                         "1", "2", "3", "4", "5", "6", "7", "8", "9", "0"};
			customKeyboard1.Columns = 5;
			customKeyboard1.Keys.Clear();
			int rw = 0;
			int cl = 0;
			for (int i = 0; i < list.Length; i++)
			{
				if (!string.IsNullOrEmpty(list[i]))
				{
					SeltaTro.Controls.KeyboardKey key = new SeltaTro.Controls.KeyboardKey();
					key.KeyStrokes = list[i];
					key.Row = rw;
					key.Column = cl;

					customKeyboard1.Keys.Add(key);
				}
				// The column advances even for a skipped empty entry, which would leave a gap at
				// that spot.
				cl ++;
			if (list[i] == "Z")
			{ 
			cl = 0; 
			rw ++;
			rw ++; 
			}
			if (cl == 5)
			{ 
			cl = 0; 
			rw ++; 
			}
		}
			SeltaTro.Controls.KeyboardKey key2 = new SeltaTro.Controls.KeyboardKey();
			key2.Caption = "<";
			key2.ButtonColor = Color.Red;
			key2.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.BACKSPACE;
			key2.Row = rw;
			key2.Column = 0;

			customKeyboard1.Keys.Add(key2);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			SizeButtonBar();
		}

		/// <summary>
		/// Fills the space under the list, less a 4-pixel margin; it runs at construction and on
		/// every resize.
		/// </summary>
		private void SizeButtonBar()
		{
			buttonBar1.Height = this.ClientRectangle.Height - (listBox1.Height + listBox1.Top) - 4;
		}

		private void SelectionDialog_Activated(object sender, EventArgs e)
		{
			textBox1.Focus();
		}

		/// <summary>
		/// In live mode, if DisplayMember is not a property of ItemType, the current list is left
		/// as it is.
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			if (LiveConnection)
			{
				PropertyInfo pi = ItemType.GetProperty(DisplayMember);
				if (pi == null)
					return;
				listBox1.DataSource = null;
				string Statement = string.Format("SELECT TOP (10) * FROM [{0}] WHERE [{1}] LIKE @Param1 ORDER BY [{1}]", ItemType.Name, DisplayMember);
				List<SimpleObject> list = session.GetObjects(ItemType, Statement, "%" + textBox1.Text + "%");
				listBox1.DataSource = list;
			}
			else
			{
				if (items == null)
					return;
				List<object> list = new List<object>();
				// From here on the list stays unbound and empty if nothing matches or the property
				// lookup fails.
				listBox1.DataSource = null;
				if (string.IsNullOrEmpty(DisplayMember))
				{
					// With no DisplayMember, every element of items must be a string, or this cast
					// throws.
					foreach (string str in items)
					{
						if (str.StartsWith(textBox1.Text))
							list.Add(str);
					}
				}
				else
				{
					PropertyInfo pi = ItemType.GetProperty(DisplayMember);
					if (pi == null)
						return;
					foreach (object obj in items)
					{
						string value = pi.GetValue(obj, null).ToString();
						// The match is a case-sensitive prefix test, so "ab" keeps "abc" but not
						// "Abc" or "cab".
						if (value.StartsWith(textBox1.Text))
							list.Add(obj);
					}
				}
				if (list.Count > 0)
				{
					listBox1.DataSource = list;
					listBox1.DisplayMember = DisplayMember;
				}
			}
		}

		/// <summary>
		/// The 250 ms timer fires once, then disables itself, giving the text box focus after the
		/// form has appeared.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			textBox1.Focus();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.pnlKB = new System.Windows.Forms.Panel();
			this.customKeyboard1 = new SeltaTro.Controls.CustomKeyboard();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonBar1 = new SeltaTro.Controls.ButtonBar();
			this.panel3 = new System.Windows.Forms.Panel();
			this.headerControl1 = new SeltaTro.Controls.HeaderControl();
			this.timer1 = new System.Windows.Forms.Timer();
			this.pnlKB.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBox1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.textBox1.Location = new System.Drawing.Point(0, 43);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(448, 43);
			this.textBox1.TabIndex = 2;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// listBox1
			// 
			this.listBox1.BackColor = System.Drawing.Color.White;
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular);
			this.listBox1.ForeColor = System.Drawing.Color.Black;
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(448, 306);
			this.listBox1.TabIndex = 3;
			// 
			// pnlKB
			// 
			this.pnlKB.BackColor = System.Drawing.Color.White;
			this.pnlKB.Controls.Add(this.customKeyboard1);
			this.pnlKB.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlKB.Location = new System.Drawing.Point(448, 0);
			this.pnlKB.Name = "pnlKB";
			this.pnlKB.Size = new System.Drawing.Size(190, 455);
			// 
			// customKeyboard1
			// 
			this.customKeyboard1.BackColor = System.Drawing.Color.Transparent;
			this.customKeyboard1.Columns = 4;
			this.customKeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customKeyboard1.Location = new System.Drawing.Point(0, 0);
			this.customKeyboard1.Name = "customKeyboard1";
			this.customKeyboard1.Radius = 8;
			this.customKeyboard1.Rows = 10;
			this.customKeyboard1.Size = new System.Drawing.Size(190, 455);
			this.customKeyboard1.Spacing = 2;
			this.customKeyboard1.TabIndex = 0;
			this.customKeyboard1.TechPassword = null;
			this.customKeyboard1.Text = "customKeyboard1";
			this.customKeyboard1.Timer = 0;
			this.customKeyboard1.UserPassword = null;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.textBox1);
			this.panel2.Controls.Add(this.headerControl1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(448, 455);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.buttonBar1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 395);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(448, 60);
			// 
			// buttonBar1
			// 
			this.buttonBar1.ArrowColor = System.Drawing.Color.Green;
			this.buttonBar1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
			this.buttonBar1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
			this.buttonBar1.BorderColor = System.Drawing.Color.Black;
			this.buttonBar1.BorderWidth = 2;
			this.buttonBar1.ButtonColorPressed = System.Drawing.Color.Empty;
			this.buttonBar1.ButtonsPerPage = 2;
			this.buttonBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonBar1.ForeColor = System.Drawing.Color.White;
			this.buttonBar1.HighlightColor = System.Drawing.Color.White;
			this.buttonBar1.Images = null;
			this.buttonBar1.Location = new System.Drawing.Point(0, 0);
			this.buttonBar1.Name = "buttonBar1";
			this.buttonBar1.Offset = 1;
			this.buttonBar1.Orientation = SeltaTro.Controls.ButtonBar.ButtonBarOrientation.Horizontal;
			this.buttonBar1.ShadowColor = System.Drawing.Color.DimGray;
			this.buttonBar1.Size = new System.Drawing.Size(448, 60);
			this.buttonBar1.TabIndex = 1;
			this.buttonBar1.Text = "buttonBar1";
			this.buttonBar1.TextColorPressed = System.Drawing.Color.Black;
			this.buttonBar1.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			this.buttonBar1.ButtonClick += new SeltaTro.Controls.ButtonBar.ButtonClickEventHandler(this.buttonBar1_ButtonClick);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Controls.Add(this.listBox1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 86);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(448, 311);
			// 
			// headerControl1
			// 
			this.headerControl1.ArrowColor = System.Drawing.Color.Green;
			this.headerControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
			this.headerControl1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
			this.headerControl1.BorderColor = System.Drawing.Color.Black;
			this.headerControl1.BorderWidth = 2;
			this.headerControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerControl1.ForeColor = System.Drawing.Color.White;
			this.headerControl1.HighlightColor = System.Drawing.Color.White;
			this.headerControl1.Icon = null;
			this.headerControl1.Location = new System.Drawing.Point(0, 0);
			this.headerControl1.Name = "headerControl1";
			this.headerControl1.Offset = 1;
			this.headerControl1.Orientation = SeltaTro.Controls.HeaderControl.ButtonBarOrientation.Horizontal;
			this.headerControl1.SelectedItemIndex = 0;
			this.headerControl1.ShadowColor = System.Drawing.Color.DimGray;
			this.headerControl1.ShowCloseButton = false;
			this.headerControl1.Size = new System.Drawing.Size(448, 43);
			this.headerControl1.TabIndex = 0;
			this.headerControl1.Text = "headerControl1";
			this.headerControl1.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 250;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// SelectionDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.pnlKB);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SelectionDialog";
			this.Text = "SelectionDialog";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Activated += new System.EventHandler(this.SelectionDialog_Activated);
			this.pnlKB.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
