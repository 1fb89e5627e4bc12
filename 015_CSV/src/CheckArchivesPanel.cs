/*
 * Shows a paged grid of check boxes, one for each ItemType that the current OperationType allows,
 * with each box carrying its CSV manager in Tag. Load builds every page up front from Rows ×
 * Columns and shows the first. The previous and next buttons then page through uiPagePanel and
 * hide themselves at either end. Each box's CheckedChanged updates a shared count of checked
 * boxes, which drives ItemChecked, the ItemCheckedChanged event and the null result of
 * SelectedItems. OperationType, Rows and Columns must be set before Load, which reads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Drawing;
using AccessLvl;

using DBLib.CSV;

namespace CSV {
	class CheckArchivesPanel : UIUserPanel {
		#region Var and Prop
		/// <summary>
		/// Rows and Columns per page are write-only and are read only by Load, to size each page
		/// grid and compute pMaxItem.
		/// </summary>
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
		/// Capacity of one page, set by Load as pColumns * pRows; with the defaults of 7 rows and 1
		/// column it is 7.
		/// </summary>
		private int pMaxItem;
		#endregion Var and Prop

		#region EventHandler
		public event EventHandler ItemCheckedChanged;
		#endregion EventHandler

		#region Enum
		public enum OperationEnum
		{
			EXPORT = 0,
			IMPORT = 1,
		}
		#endregion Enum

		#region Var and Prop
		private OperationEnum pOperationType;
		public OperationEnum OperationType
		{
			get { return pOperationType; }
			set { pOperationType = value; }
		}
		#endregion Var and Prop

		#region Controls
		private System.ComponentModel.IContainer components;
		private UIGridPanel uiGridPanel;
		private AccessLvl.AdvUIButton uiButtonPreviousPage;
		private UIPagePanel uiPagePanel;
		private AccessLvl.AdvUIButton uiButtonNextPage;
		#endregion Controls

		public CheckArchivesPanel() {
			InitializeComponent();
			RoundedCornerRadius = 3;
			BorderThickness = 1;
			BorderColor = ColorSet.ThemeBorderColor;
		}

		/// <summary>
		/// Both the page count and each item's page index divide by pMaxItem, so Rows and Columns
		/// must be positive. For example, 15 matching items at 7 per page give 3 pages, and item 14
		/// lands on page 14 / 7 = 2.
		/// </summary>
		public void Load(List<ItemType> items) {
			List<AdvUICheckBox> l = new List<AdvUICheckBox>();

			pMaxItem = pColumns * pRows;

			foreach(ItemType i in items) {
				// && binds tighter than ||, so an item is kept when exporting and its Export flag
				// is set, or when importing and its Import flag is set.
				if(OperationType == OperationEnum.EXPORT && i.Export || OperationType == OperationEnum.IMPORT && i.Import) {
					l.Add(createItem(i.CSV_Manager, i.Text));
				}
			}

			int numberOfPages = this.getPagesNumber(l.Count, pMaxItem);

			for(int i = 0; i < numberOfPages; i++) {
				UIUniformGrid g = new UIUniformGrid();
				g.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 0, 0, 0, 0, 614, 478);
				g.Rows = pRows;
				g.Columns = pColumns;

				uiPagePanel.Children.Add(g);
			}

			for(int i = 0; i < l.Count; i++) {
				((UIUniformGrid)uiPagePanel.Children[i / pMaxItem]).Children.Add(l[i]);
			}

			// The panel starts on the first page, so Previous is hidden and Next is shown only
			// when a second page exists.
			uiPagePanel.ShowPage(0, 200);
			if(numberOfPages > 1) {
				uiButtonNextPage.Visible = true;
			} else {
				uiButtonNextPage.Visible = false;
			}
			uiButtonPreviousPage.Visible = false;
		}

		/// <summary>
		/// The manager is stored in Tag so that getItems can cast it back.
		/// </summary>
		private AdvUICheckBox createItem(ICSVManager dataManager, string text) {

			AdvUICheckBox c = new AdvUICheckBox();
			c.AutoColors = true;
			c.AutoSize = false;
			c.Layout = new ElementLayout(HAlignment.Fill, VAlignment.Fill, 2, 2, 2, 2, 301, 40);
			c.Tag = dataManager;
			c.Text = text;
			c.IsFocusable = false;
			c.CheckedChanged += new EventHandler(item_CheckedChanged);
			c.Visible = true;

			return c;
		}

		#region ItemManagement
		public bool ItemChecked {
			get { return this.pItemChecked == 0 ? false : true; }
		}

		private int pItemChecked;

		/// <summary>
		/// Counts checked boxes; the event is raised on every check, but on an uncheck only when
		/// the count drops to zero.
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

		private void onItemCheckedChanged() {
			if(this.ItemCheckedChanged != null)
				this.ItemCheckedChanged(this, null);
		}
		#endregion ItemManagement

		/// <summary>
		/// Next is hidden once the shown page is the last one: with 3 pages, reaching index 2 gives
		/// 2 + 1 == 3.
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
		public List<ICSVManager> SelectedItems {
			get { return getItems(true); }
		}

		public List<ICSVManager> Items {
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
		/// With check set and nothing checked, this returns null instead of an empty list.
		/// Otherwise it walks the pages in order and collects the Tag managers, either all of them
		/// or only the checked ones.
		/// </summary>
		private List<ICSVManager> getItems(bool check) {
			if(pItemChecked == 0) {
				if(check)
					return null;
			}

			List<ICSVManager> l = new List<ICSVManager>();
			foreach(UIUniformGrid g in uiPagePanel.Children) {
				foreach(UICheckBox c in g.Children) {
					if(check) {
						if(c.Checked) {
							l.Add((ICSVManager)c.Tag);
						}
					} else {
						l.Add((ICSVManager)c.Tag);
					}
				}
			}

			return l;
		}

		/// <summary>
		/// Only unchecked boxes are changed, so boxes that are already checked stay enabled.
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
		/// Ceiling division: for 15 items at 7 per page, 15 / 7 = 2, plus 1 for the remainder of 1,
		/// gives 3.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckArchivesPanel));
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
			// CheckArchivesPanel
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
