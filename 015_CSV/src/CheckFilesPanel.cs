/*
 * Lists the .csv files of a folder as paged check boxes, each with the file name as its text and
 * the full path in Tag. Load clears the earlier pages and the checked count. If the folder exists
 * and holds files, it then builds every page up front from Rows × Columns and shows the first. The
 * previous and next buttons page through uiPagePanel and hide at either end. Each box's
 * CheckedChanged updates a shared count behind ItemChecked, the ItemCheckedChanged event and
 * SelectedItems. Rows and Columns must be set before Load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Drawing;
using AccessLvl;

namespace CSV {
	class CheckFilesPanel : UIUserPanel {
		#region Var and Prop
		private int pRows = 7;
		public int Rows
		{
			set { pRows = value;}
		}

		private int pColumns = 1;
		public int Columns
		{
			set { pColumns = value;}
		}

		/// <summary>
		/// Capacity of one page, set by Load as pColumns * pRows; it gives both the page count and
		/// each file's page.
		/// </summary>
		private int pMaxItem;
		#endregion Var and Prop

		#region EventHandler
		public event EventHandler ItemCheckedChanged;
		#endregion EventHandler

		#region Controls
		private System.ComponentModel.IContainer components;
		private UIGridPanel uiGridPanel;
		private AccessLvl.AdvUIButton uiButtonPreviousPage;
		private UIPagePanel uiPagePanel;
		private AccessLvl.AdvUIButton uiButtonNextPage;
		#endregion Controls

		public CheckFilesPanel() {
			InitializeComponent();
			RoundedCornerRadius = 3;
			BorderThickness = 1;
			BorderColor = ColorSet.ThemeBorderColor;
		}

		/// <summary>
		/// Load all files with ext. csv in Extern folder
		/// </summary>
		public bool Load() {
			return Load(Path.EnvironmentInfo.Instance.ExternFolder);
		}

		/// <summary>
		/// Load all files with ext. csv in specific folder
		/// </summary>
		public bool Load(string folder) {

			// Clearing first means a reload keeps no old boxes and no stale checked count. On both
			// false returns below, the panel is left empty.
			deleteAll();

			DirectoryInfo di = new DirectoryInfo(folder);

			// A missing folder hides only the page panel; the navigation buttons keep whatever
			// visibility they had.
			if(!di.Exists) {
				uiPagePanel.Visible = false;
				return false;
			}

			pMaxItem = pColumns * pRows;

			FileInfo[] fi = di.GetFiles("*.csv");
			if(fi.Length == 0) {
				uiPagePanel.Visible = false;
				uiButtonPreviousPage.Visible = false;
				uiButtonNextPage.Visible = false;
				return false;
			}

			// For example, 8 files at 7 per page give 2 pages, and the file at index 7 goes on
			// page 7 / 7 = 1.
			int numberOfPages = this.getPagesNumber(fi.Length, pMaxItem);

			for(int i = 0; i < numberOfPages; i++) {
				UIUniformGrid g = new UIUniformGrid();
				g.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 0, 0, 0, 614, 478);
				g.Rows = pRows;
				g.Columns = pColumns;

				uiPagePanel.Children.Add(g);
			}

			for(int i = 0; i < fi.Length; i++) {
				FileInfo f = fi[i];

				AdvUICheckBox c = new AdvUICheckBox();
				c.AutoColors = true;
				c.AutoSize = false;
				c.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 2, 2, 2, 2, 301, 40);
				c.Text = f.Name;
				// getItems returns this full path through Tag.ToString().
				c.Tag = f.FullName;
				c.IsFocusable = false;
				c.CheckedChanged += new EventHandler(item_CheckedChanged);
				((UIUniformGrid)uiPagePanel.Children[i / pMaxItem]).Children.Add(c);
			}

			uiPagePanel.Visible = true;
			uiPagePanel.ShowPage(0, 200);
			if(numberOfPages > 1) {
				uiButtonNextPage.Visible = true;
			} else {
				uiButtonNextPage.Visible = false;
			}
			uiButtonPreviousPage.Visible = false;

			return true;
		}

		/// <summary>
		/// Removes every box and page, then resets the checked count, which would otherwise still
		/// include boxes that no longer exist.
		/// </summary>
		private void deleteAll() {
			foreach(UIUniformGrid g in uiPagePanel.Children) {
				g.Children.Clear();
			}
			uiPagePanel.Children.Clear();
			pItemChecked = 0;
		}

		#region ItemManagement
		public bool ItemChecked {
			get { return this.pItemChecked == 0 ? false : true; }
		}

		private int pItemChecked;

		/// <summary>
		/// Counts checked boxes; the event is raised on every check, but on an uncheck only when
		/// the count returns to zero.
		/// </summary>
		private void item_CheckedChanged(object sender, EventArgs e) {
			UICheckBox c = (UICheckBox)sender;
			if(c.Checked) {
				this.pItemChecked++;
				if(this.pItemChecked > 0) {
					this.onItemCheckedChanged();
				}
			} else {
				this.pItemChecked--;
				if(this.pItemChecked == 0) {
					this.onItemCheckedChanged();
				}
			}
		}

		/// <summary>
		/// Cattura l'evento di selezione o deselezione dei check button
		/// </summary>
		private void onItemCheckedChanged() {
			if(this.ItemCheckedChanged != null)
				this.ItemCheckedChanged(this, null);
		}
		#endregion ItemManagement

		/// <summary>
		/// Next is hidden once the shown page is the last one: with 2 pages, reaching index 1 gives
		/// 1 + 1 == 2.
		/// </summary>
		private void uiButtonNextPage_Click(object sender, UIMouseEventArgs e) {
			uiPagePanel.ShowNextPage(200);
			if(uiPagePanel.SelectedPageIndex + 1 == uiPagePanel.PageCount) {
				uiButtonNextPage.Visible = false;
			}
			uiButtonPreviousPage.Visible = true;
		}

		/// <summary>
		/// Previous is hidden once page 0 is shown again, and Next is restored because a later page
		/// now exists.
		/// </summary>
		private void uiButtonPreviousPage_Click(object sender, UIMouseEventArgs e) {
			uiPagePanel.ShowPreviousPage(200);
			if(uiPagePanel.SelectedPageIndex == 0) {
				uiButtonPreviousPage.Visible = false;
			}
			uiButtonNextPage.Visible = true;
		}

		#region getItems
		public List<string> SelectedItems {
			get { return getItems(true); }
		}

		public List<string> Items {
			get { return getItems(false); }
		}
		#endregion getItems

		#region Utilities
		public void ResetSelectedItems() {
			foreach(UIUniformGrid g in uiPagePanel.Children) {
				foreach(UICheckBox c in g.Children) {
					if(c.Checked) {
						c.Checked = false;
					}
				}
			}
		}
		#endregion Utilities

		#region Private
		/// <summary>
		/// With check set and no box checked, this returns null rather than an empty list.
		/// Otherwise it walks the pages in order and collects the paths, either all of them or only
		/// the checked ones.
		/// </summary>
		private List<string> getItems(bool check) {
			if(pItemChecked == 0) {
				if(check)
					return null;
			}

			List<string> l = new List<string>();
			foreach(UIUniformGrid g in uiPagePanel.Children) {
				foreach(UICheckBox c in g.Children) {
					if(check) {
						if(c.Checked) {
							l.Add(c.Tag.ToString());
						}
					} else {
						l.Add(c.Tag.ToString());
					}
				}
			}

			return l;
		}

		/// <summary>
		/// Only unchecked boxes are changed, so a checked file cannot be disabled through this
		/// setter.
		/// </summary>
		public bool Enabled {
			set {
				foreach(UIUniformGrid g in uiPagePanel.Children) {
					foreach(UICheckBox c in g.Children) {
						if(c.Checked == false)
							c.Enabled = value;
					}
				}
			}
		}

		/// <summary>
		/// Ceiling division: for 8 files at 7 per page, 8 / 7 = 1, plus 1 for the remainder of 1,
		/// gives 2.
		/// </summary>
		private int getPagesNumber(int itemNumber, int maxItemNumber) {
			int returnValue = itemNumber / maxItemNumber;
			if(itemNumber % maxItemNumber > 0)
				returnValue++;

			return returnValue;
		}
		#endregion Private

		#region Component Designer
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckFilesPanel));
			this.uiGridPanel = new UIGridPanel();
			this.uiButtonPreviousPage = new AccessLvl.AdvUIButton();
			this.uiPagePanel = new UIPagePanel();
			this.uiButtonNextPage = new AccessLvl.AdvUIButton();
			this.SuspendLayout();
			// 
			// uiGridPanel
			// 
			this.uiGridPanel.Children.Add(this.uiButtonPreviousPage, 0, 0);
			this.uiGridPanel.Children.Add(this.uiPagePanel, 1, 0);
			this.uiGridPanel.Children.Add(this.uiButtonNextPage, 2, 0);
			this.uiGridPanel.Columns.Add(new GridLinePosition(60d, GridLineValueType.Pixel, true));
			this.uiGridPanel.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
			this.uiGridPanel.Columns.Add(new GridLinePosition(60d, GridLineValueType.Pixel, true));
			this.uiGridPanel.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 0, 0, 0, 688, 420);
			this.uiGridPanel.Name = "uiGridPanel";
			this.uiGridPanel.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
			// 
			// uiButtonPreviousPage
			// 
			this.uiButtonPreviousPage.BackColor = Color.Transparent;
			this.uiButtonPreviousPage.Flat = true;
			this.uiButtonPreviousPage.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 0, 0, 0, 60, 420);
			this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
			this.uiButtonPreviousPage.SmartImage = (Image)resources.GetObject("uiButtonPreviousPage.SmartImage");
			this.uiButtonPreviousPage.TabIndex = 2;
			this.uiButtonPreviousPage.Visible = false;
			this.uiButtonPreviousPage.Click += new UIMouseEventHandler(this.uiButtonPreviousPage_Click);
			// 
			// uiPagePanel
			// 
			this.uiPagePanel.EnableScroll = false;
			this.uiPagePanel.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 0, 0, 0, 568, 420);
			this.uiPagePanel.Name = "uiPagePanel";
			this.uiPagePanel.Padding = new Thickness(0);
			this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
			this.uiPagePanel.TabIndex = 3;
			// 
			// uiButtonNextPage
			// 
			this.uiButtonNextPage.BackColor = Color.Transparent;
			this.uiButtonNextPage.Flat = true;
			this.uiButtonNextPage.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 0, 0, 0, 60, 420);
			this.uiButtonNextPage.Name = "uiButtonNextPage";
			this.uiButtonNextPage.SmartImage = (Image)resources.GetObject("uiButtonNextPage.SmartImage");
			this.uiButtonNextPage.TabIndex = 1;
			this.uiButtonNextPage.Visible = false;
			this.uiButtonNextPage.Click += new UIMouseEventHandler(this.uiButtonNextPage_Click);
			// 
			// CheckFilesPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Children.Add(this.uiGridPanel);
			this.EnableScroll = false;
			this.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
			this.Size = new System.Drawing.Size(688, 420);
			this.ResumeLayout();
		}
		#endregion Component Designer
	}
}
